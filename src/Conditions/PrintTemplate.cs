namespace WindowsPack.Conditions
{
    /// <summary>
    /// 打印模版; PickInfo.PrintTemplate holds its number.
    /// </summary>
    public enum PrintTemplate
    {
        AllFields
    }
}
