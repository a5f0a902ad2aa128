public partial class OperatingInstructionsPanel
{
}
