namespace ClassLibrary.WindowsApi
{
    /// <summary>
    /// PatBlt 的光栅操作
    /// </summary>
    public enum PatBltTypes
    {
        DSTINVERT = 0x00550009
    }
}
