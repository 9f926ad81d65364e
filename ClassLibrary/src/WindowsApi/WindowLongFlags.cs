namespace ClassLibrary.WindowsApi
{
    /// <summary>
    /// GetWindowLong 的取值项
    /// </summary>
    public enum WindowLongFlags
    {
        GWL_ID = -12
    }
}
