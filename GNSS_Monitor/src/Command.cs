namespace GNSS_Monitor
{
    /// <summary>
    /// Slots of the word arrays FormAutoControl hands to Simulator.OnSendCommand:
    /// 0 the command word, 1 sub-command, 2 parameter, 3 service or Doppler, 4 satellite number.
    /// </summary>
    public enum Command
    {
        SUB_CMD = 1,
        DEVICE_PARAM,
        POW_TP,
        POW_NO,
    }
}
