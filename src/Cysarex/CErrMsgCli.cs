namespace Cysarex
{
    /// <summary>
    /// Managed side of a native error message (CErrMsg): constructing it reports the message,
    /// which stays in native strings, through the native layer.
    /// </summary>
    public unsafe class CErrMsgCli
    {
        internal CErrMsgCli(NativeLayouts.StringHandle* msg, NativeLayouts.StringHandle* programName, CErrMsg.ErrType type)
        {
            Module1.ReportErrorMessage(msg, programName, type);
        }
    }
}
