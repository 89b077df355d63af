/*
 * Signature for handlers of the hosted control's CodeStatusChange event.
 */
namespace AxprineRen
{
	public delegate void __prineRenorization_CodeStatusChangeEventHandler(object sender, __prineRenorization_CodeStatusChangeEvent e);
}
