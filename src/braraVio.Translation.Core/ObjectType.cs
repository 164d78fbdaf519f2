/*
 * Lists the kinds of object that translations can refer to.
 */
namespace braraVio.Translation.Core {
    /// <summary>
    /// Because each member has an explicit integer value, reordering the members does not change
    /// any stored number.
    /// </summary>
    public enum ObjectType : int {
        Database = 0,
        DbProperty = 1,
        Tenant = 2,
        Table = 3,
        Table_Property = 4,
        Field = 5,
        Index = 6,
        UserMark = 7,
        UserMarkExpression = 8,
        SumExpression = 9,
        WorkspaceGroup = 10,
        Workspace = 11,
        FormControl = 12,
        FormControl_Expression = 13,
        FormControl_ToolTip = 14,
        SubForm = 15,
        ListColumn = 16,
        VbaModule = 17,
        VbaControl = 18
    }
}
