/*
 * Holds the single response message that clock-in and clock-out calls return.
 */
namespace TimeCheckMobileWcfService.Utility
{
    public class ClockInAndOutModel
    {
        public string responseMessage;
    }
}
