/*
 * Has only an empty constructor and carries no state.
 */
namespace GARTEBEX.Imaging.Model
{
	public class OperationsModel
	{
		public OperationsModel()
		{

		}
	}
}
