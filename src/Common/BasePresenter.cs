/*
 * Holds one view for a presenter. attachView stores it, detachView disposes and clears it, and
 * isViewAttached reports whether one is held.
 */
namespace CyreNia.Common {
	public class BasePresenter<T>  where T : BaseMvpView  {
	
		T view;

        public T View
        {
            get
            {
                return view;
            }

        }
		public void attachView(T view){
		this.view = view;
		}
		public void detachView() {
			if(view != null){
				view.Dispose ();
				view = default(T);
			}
		}
		public bool isViewAttached() {
			return view != null;
		}
	}
}
