using System;

namespace ZENDADOR.Abstract.Attributes
{
    /// <summary>
    /// Names the table and column a DTO property is read from.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DatabaseFieldAttribute : Attribute
    {
        public DatabaseFieldAttribute(string table, string field)
        {
            Table = table;
            Field = field;
        }

        public string Table { get; }
        public string Field { get; }
    }

    /// <summary>
    /// The data dictionary term that describes a DTO property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DataDictionaryTermAttribute : Attribute
    {
        public DataDictionaryTermAttribute(string term)
        {
            Term = term;
        }

        public string Term { get; }
    }

    /// <summary>
    /// A plain description of a DTO property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class TermAttribute : Attribute
    {
        public TermAttribute(string term)
        {
            Term = term;
        }

        public string Term { get; }
    }

    /// <summary>
    /// The formula a DTO property is computed with.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class FormulaAttribute : Attribute
    {
        public FormulaAttribute(string formula)
        {
            Formula = formula;
        }

        public string Formula { get; }
    }

    /// <summary>
    /// A data dictionary term related to the one of a DTO property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class DataDictionaryRelatedTermAttribute : Attribute
    {
        public DataDictionaryRelatedTermAttribute(string term)
        {
            Term = term;
        }

        public string Term { get; }
    }
}
