/*
 * Choices for filter comparisons on number, string and boolean values, and for sort direction.
 * With no explicit values, each member's integer is its position counting from 0.
 */
namespace ZENDADOR.Services.Articles.Filter
{
    public enum NumberFilterMethod
    {
        Eq,
        NotEq,
        Greater,
        GreaterEq,
        Less,
        LessEq,
        Nil,
        NotNil
    }

    public enum StringFilterMethod
    {
        Eq,
        NotEq,
        Contains,
        NotContains,
        Starts,
        Ends,
        Empty,
        NotEmpty,
        Nil,
        NotNil,
        NilOrEmpty
    }

    public enum BooleanFilterMethod
    {
        IsTrue,
        IsFalse,
        Nil,
        NotNil
    }

    public enum SortOrder
    {
        Asc,
        Desc
    }
}
