namespace GALREVAN.BaseService.Business.Enums
{
    /// <summary>
    /// Trạng thái của danh mục
    /// </summary>
    public enum StatusEnums
    {
    }
}
