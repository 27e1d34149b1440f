using System;

namespace WindowsPack.Services.Dto
{
    /// <summary>
    /// 要点击的数据的接口
    /// 用于 BaseRowLayout 的数据点击功能
    /// </summary>
    public interface IData
    {
        /// <summary>
        /// Every row record carries this Id; BaseRowLayout passes the whole record to DataClick.
        /// </summary>
        Guid Id { get; set; }
    }
}
