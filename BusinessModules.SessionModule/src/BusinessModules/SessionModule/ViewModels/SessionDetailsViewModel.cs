/*
 * Exposes the owning session container through a change-notifying ContainerVM property, so a
 * details view can reach the session's call and commands through it.
 */
namespace BusinessModules.SessionModule.ViewModels
{
	using Infrastructure.Common;
	using Infrastructure.Common.Interfaces.Session;

	public class SessionDetailsViewModel : BaseViewModel
	{
		private ISessionContainerVM containerVM;

		public ISessionContainerVM ContainerVM
		{
			get { return this.containerVM; }
			set
			{
				if (object.Equals(this.containerVM, value))
				{
					return;
				}

				this.containerVM = value;
				this.OnPropertyChanged(nameof(this.ContainerVM));
			}
		}

		public SessionDetailsViewModel(ISessionContainerVM container)
		{
			this.ContainerVM = container;
		}
	}
}
