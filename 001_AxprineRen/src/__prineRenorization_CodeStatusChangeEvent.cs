/*
 * Carries the ready flag that accompanies a code status change.
 */
namespace AxprineRen
{
	public class __prineRenorization_CodeStatusChangeEvent
	{
		public bool bCodeReady;

		public __prineRenorization_CodeStatusChangeEvent(bool bCodeReady)
		{
			this.bCodeReady = bCodeReady;
		}
	}
}
