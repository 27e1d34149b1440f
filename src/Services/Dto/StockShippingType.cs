namespace WindowsPack.Services.Dto
{
    /// <summary>
    /// Values start at 1, so an unset default of 0 matches no named member.
    /// </summary>
    public enum StockShippingType
    {
        TakeTheir = 1,//客户自提
        OwnLogistics = 2,//本企业物流
        ThirdLogistics = 3,//第三方物流
        ThirdExpress = 4//第三方快递
    }
}
