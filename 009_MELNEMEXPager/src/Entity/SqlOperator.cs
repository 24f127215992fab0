/*
 * Lists the comparisons SearchCondition can emit; each is turned into SQL text in its
 * BuildOperation.
 */
namespace MELNEMEX.Pager.Entity
{
    /// <summary>
    /// 查询条件的比较运算符
    /// </summary>
    public enum SqlOperator
    {
        Like,
        Equal,
        NotEqual,
        MoreThanOrEqual,
        LessThan
    }
}
