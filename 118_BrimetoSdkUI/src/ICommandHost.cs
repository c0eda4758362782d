namespace Brimeto.Sdk.UI
{
}
