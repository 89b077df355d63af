/*
 * Forwards code-status-change callbacks to the parent object as an event, passing the ready flag
 * in and back out through the event object.
 */
namespace AxprineRen {

    public class AxprineRenorizationEventMulticaster : prineRen.__prineRenorization {
        private AxprineRenorization parent;
        
        public AxprineRenorizationEventMulticaster(AxprineRenorization parent) {
            this.parent = parent;
        }
        
        public virtual void CodeStatusChange(ref bool bCodeReady) {
            __prineRenorization_CodeStatusChangeEvent _event = new __prineRenorization_CodeStatusChangeEvent(bCodeReady);
            this.parent.RaiseOnCodeStatusChange(this.parent, _event);
            // Copies the flag back from the event object so the caller's ref argument receives
            // whatever value the raise call left there.
            bCodeReady = _event.bCodeReady;
        }
    }
}
