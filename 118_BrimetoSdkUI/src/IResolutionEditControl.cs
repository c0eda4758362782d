/*
 * A resolution value editor configured with low, medium, high, minimum and maximum values, with a
 * check and a selection by resolution type.
 */
namespace Brimeto.Sdk.UI
{
	public interface IResolutionEditControl: ICustomControl
	{
		double Value { get; set; }

		bool VerifyResolution();
		void SetValues(double low, double medium, double high, double minimum, double maximum);
		void SelectValue(ResolutionType type);
	}
}
