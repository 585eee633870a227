using Quanevio.Serialisation;

namespace Quanevio.Campaign
{
    /// <summary>
    /// A condition of page or question logic; the type string selects the concrete condition class.
    /// </summary>
    [ChildType(DtoType = typeof(AndLogicCondition), StringValue = "and")]
    [ChildType(DtoType = typeof(MatrixRowLeafLogicCondition), StringValue = "matrixRowLeaf")]
    [ChildType(DtoType = typeof(OptionLeafLogicCondition), StringValue = "optionLeaf")]
    [ChildType(DtoType = typeof(OrLogicCondition), StringValue = "or")]
    [ChildType(DtoType = typeof(TextLeafLogicCondition), StringValue = "textLeaf")]
    [ChildType(DtoType = typeof(VariableLeafLogicCondition), StringValue = "variableLeaf")]
    public interface LogicCondition
    {
        string Type { get; }
    }
}
