/*
 * Models a message that carries its text, a module name, child messages kept in the order they
 * were added and an ordered list of parameters. Subclasses set Severity and Target through
 * protected init and add parameters through the two protected helpers. The main and sub module
 * numbers come from Constants, so every instance reports the same pair.
 */
using torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Helpers;
using torneTec.Common.ProductApis.VeosSimulationAccess.Messages;

using IMessage = torneTec.Common.ProductApis.VeosSimulationAccess.Messages.IMessage;


namespace torneTec.Common.ProductApis.VeosSimulationAccess.Internal.Messages;

internal class Message : IMessage
{
    private string messageText;
    private string moduleName;

    private readonly List<IMessage> children;
    private readonly List<IParameter> parameters;

    public Message(string messageText, string moduleName)
    {
        this.messageText = messageText;
        this.moduleName = moduleName;

        this.children = new List<IMessage>();
        this.parameters = new List<IParameter>();
    }

    public IReadOnlyList<IMessage> Children => this.children;

    public int MainModuleNumber => Constants.MainModuleNumber;

    /// <summary>
    /// MessageCode is the only publicly settable member; the text and module name are fixed by the
    /// constructor.
    /// </summary>
    public int MessageCode { get; set; }

    public string MessageText => this.messageText;

    public string ModuleName => this.moduleName;

    public IReadOnlyList<IParameter> Parameters => this.parameters;

    public Severity Severity { get; protected init; }

    public int SubModuleNumber => Constants.SubModuleNumber;

    public Target Target { get; protected init; }

    public void AddChild(IMessage child)
    {
        this.children.Add(child);
    }

    public override string ToString()
    {
        return MessageText;
    }

    protected void AddParameter(string value)
    {
        // A plain parameter shows its value as given and carries no link.
        var parameter = new Parameter
        {
            Value = value,
            Kind = ParameterKind.Normal,
            LinkValue = null
        };

        this.parameters.Add(parameter);
    }

    protected void AddParameterFileLink(string filePath)
    {
        // A null, empty or whitespace path adds nothing, so there can be fewer parameters than
        // calls.
        if (string.IsNullOrWhiteSpace(filePath))
        {
            return;
        }

        // The path serves both as the displayed value and as the link target.
        var parameter = new Parameter
        {
            Value = filePath,
            Kind = ParameterKind.PathLink,
            LinkValue = filePath
        };

        this.parameters.Add(parameter);
    }
}
