/*
 * Loads lone worker users, profiles and profile assignments from the proxy service into observable
 * collections, and keeps the profile and assignment collections up to date through subscription
 * events. Each load starts the first time its ready-task property is read. It fills its collection
 * through OnUiThread and records success or failure in a task completion source. The profile and
 * assignment loads then subscribe to add, update and delete events. The public getters await the
 * matching load and then return the shared collection instance, which the event handlers go on
 * changing. A semaphore keeps new assignment groups from being created twice.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Composition;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using BusinessModules.LoneWorker.ViewModels;
using CommonServiceLocator;
using Infrastructure.Common;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Common.Interfaces.LW;

namespace BusinessModules.LoneWorker.Service
{
	[Export( typeof( LwDataProviderService ) )]
	[Shared]
	public class LwDataProviderService : BaseViewModel
	{
		#region Private fields

		/// <summary>
		/// Set to true after the users fetch finishes, including when the proxy returns null, and
		/// to false if an exception is caught.
		/// </summary>
		private readonly TaskCompletionSource<bool> _retrieveUsersDataTcs = new TaskCompletionSource<bool>();
		private readonly ObservableCollection<UserTypeViewModel> _loneWorkerUsers = new ObservableCollection<UserTypeViewModel>();
		private readonly TaskCompletionSource<bool> _retrieveProfileAssignmentsDataTcs = new TaskCompletionSource<bool>();
		/// <summary>
		/// Allows one holder at a time and guards the check-then-add of a new assignment group in
		/// the add and update handlers, so two events for the same unseen ProfileId cannot both
		/// create a group.
		/// </summary>
		private readonly SemaphoreSlim _newProfileAssignmentsRetrieveSemaphore = new SemaphoreSlim( 1,1 );
		/// <summary>
		/// Holds one entry per ProfileId, and each entry collects in its Users the users assigned
		/// to that profile.
		/// </summary>
		private readonly ObservableCollection<ProfileAssignmentViewModel> _profileAssignments = new ObservableCollection<ProfileAssignmentViewModel>();
		private readonly TaskCompletionSource<bool> _retrieveProfilesDataTcs = new TaskCompletionSource<bool>();
		private readonly ObservableCollection<ProfileViewModel> _profiles = new ObservableCollection<ProfileViewModel>();

		private IDispatcherInformationService _dispatcherInfo;


		#endregion
		public IDispatcherInformationService DispatcherInfo
		{
			get => _dispatcherInfo;
			set
			{
				if( Equals( _dispatcherInfo,value ) )
					return;
				_dispatcherInfo = value;
				OnPropertyChanged( nameof( DispatcherInfo ) );
			}
		}

		#region Ctor

		/// <summary>
		/// Each Lazy runs its load method on the first read of the matching ready-task property and
		/// returns that same task on every later read, so each proxy query runs once.
		/// </summary>
		private readonly Lazy<Task<bool>> _lazyUsers;
		private readonly Lazy<Task<bool>> _lazyProfileAssignments;
		private readonly Lazy<Task<bool>> _lazyProfiles;

		[ImportingConstructor]
		public LwDataProviderService( ILwProxyService lwProxy )
		{
			_lwProxy = lwProxy;

			// Resolved from the service locator, not injected through the constructor.
			DispatcherInfo = ServiceLocator.Current.GetInstance<IDispatcherInformationService>();

			_lazyUsers = new Lazy<Task<bool>>( LoadUsers );
			_lazyProfileAssignments = new Lazy<Task<bool>>( LoadProfileAssignments );
			_lazyProfiles = new Lazy<Task<bool>>( LoadProfiles );
		}

		#endregion
		#region Async properties

		private readonly ILwProxyService _lwProxy;

		public Task<bool> IsIxnenixUsersDataReadyTask
		{
			get { return _lazyUsers.Value; }
		}

		public Task<bool> IsProfileAssignmentsDataReadyTask
		{
			get { return _lazyProfileAssignments.Value; }
		}

		public Task<bool> IsProfilesDataReadyTask
		{
			get { return _lazyProfiles.Value; }
		}

		#endregion

		#region Init task

		private async Task<bool> LoadUsers()
		{
			try
			{
				var start   = DateTime.Now.TimeOfDay;
				// A null result leaves the collection empty but still counts as success.
				var allTask = await _lwProxy.GetAllLwUsersLight();

				if( allTask != null )
				{
					LoggerHelper.Error( "all users query duration--" + ( DateTime.Now.TimeOfDay - start ).TotalMilliseconds );

					// The view models are built inside the lambda passed to OnUiThread, together
					// with the collection update.
					OnUiThread( () => _loneWorkerUsers.AddRange( allTask.Select( u => new UserTypeViewModel( u ) ) ) );
				}

				_retrieveUsersDataTcs.TrySetResult( true );
			}
			catch( Exception ex )
			{
				_retrieveUsersDataTcs.TrySetResult( false );
				LoggerHelper.Error( "Lone Worker users data init error",ex );
			}

			// Yields true on success and false after a caught exception; the exception is logged,
			// not rethrown.
			return await _retrieveUsersDataTcs.Task;
		}

		private async Task<bool> LoadProfileAssignments()
		{
			try
			{
				var start   = DateTime.Now.TimeOfDay;
				var allTask = await _lwProxy.GetAllProfileAssignmentLight();

				if( allTask != null )
				{
					LoggerHelper.Error( "all Profiles query duration--" + ( DateTime.Now.TimeOfDay - start ).TotalMilliseconds );

					foreach( var profileAssignment in allTask )
					{
						if( profileAssignment != null )
						{
							// Groups incoming entries by ProfileId: the first entry for a profile
							// creates the group, and later entries add their User to it. For
							// example, entries with ProfileIds A, A, B give two groups, with two
							// users under A.
							var pua = _profileAssignments.FirstOrDefault( p => p.ProfileId.Equals( profileAssignment.ProfileId ) );
							if( pua != null )
							{
								pua.Users.Add( new UserTypeViewModel( profileAssignment.User ) );
							}
							else
							{
								var newPua = new ProfileAssignmentViewModel( profileAssignment );
								OnUiThread( () => { _profileAssignments.Add( newPua ); } );
							}
						}
					}
				}

				_retrieveProfileAssignmentsDataTcs.TrySetResult( true );
			}
			catch( Exception ex )
			{
				_retrieveProfileAssignmentsDataTcs.TrySetResult( false );
				LoggerHelper.Error( "Profile Assignments data init error",ex );
			}

			// The subscriptions are made after the fetch whether it succeeded or failed, and all
			// three share HandleEvent and HandleError.
			await _lwProxy.SubscribeToAddProfileAssignment( HandleEvent,HandleError );
			await _lwProxy.SubscribeToUpdateProfileAssignment( HandleEvent,HandleError );
			await _lwProxy.SubscribeToDeleteProfileAssignment( HandleEvent,HandleError );

			return await _retrieveProfileAssignmentsDataTcs.Task;
		}

		private async Task<bool> LoadProfiles()
		{
			try
			{
				var start   = DateTime.Now.TimeOfDay;
				var allTask = await _lwProxy.GetAllProfileLight();

				if( allTask != null )
				{
					LoggerHelper.Error( "all Profiles query duration--" + ( DateTime.Now.TimeOfDay - start ).TotalMilliseconds );

					OnUiThread( () => _profiles.AddRange( allTask.Select( u => new ProfileViewModel( u ) ) ) );
				}

				_retrieveProfilesDataTcs.TrySetResult( true );
			}
			catch( Exception ex )
			{
				_retrieveProfilesDataTcs.TrySetResult( false );
				LoggerHelper.Error( "Profiles data init error",ex );
			}

			await _lwProxy.SubscribeToAddProfile( HandleEvent,HandleError );
			await _lwProxy.SubscribeToUpdateProfile( HandleEvent,HandleError );
			await _lwProxy.SubscribeToDeleteProfile( HandleEvent,HandleError );

			return await _retrieveProfilesDataTcs.Task;
		}

		#endregion
		#region Public methods

		public async Task<ObservableCollection<ProfileViewModel>> GetAllProfiles()
		{
			// The bool result is ignored, so after a failed load the caller still gets the
			// collection, possibly empty.
			await IsProfilesDataReadyTask.ConfigureAwait( false );
			return _profiles;
		}

		public async Task<ObservableCollection<ProfileAssignmentViewModel>> GetAllProfileAssignments()
		{
			await IsProfileAssignmentsDataReadyTask.ConfigureAwait( false );
			return _profileAssignments;
		}

		public async Task<ObservableCollection<UserTypeViewModel>> GetAllLoneWorkerUsers()
		{
			await IsIxnenixUsersDataReadyTask.ConfigureAwait( false );
			return _loneWorkerUsers;
		}

		#endregion

		/// <summary>
		/// One response can carry several payloads. Each non-null one is handled in the order
		/// below, and reported errors are logged without stopping the handling of Data.
		/// </summary>
		private void HandleEvent( GraphQL.GraphQLResponse<Subscription> response )
		{
			if( response != null )
			{
				if( response.Errors != null && response.Errors.Any() )
				{
					LoggerHelper.Error( string.Join( "---",response.Errors.Select( e => e.Message ) ) );
				}

				if( response.Data?.NewProfileAssignment != null )
				{
					OnProxyAddedProfileAssignment( response.Data.NewProfileAssignment );
				}

				if( response.Data?.UpdateProfileAssignment != null )
				{
					OnProxyUpdatedProfileAssignment( response.Data.UpdateProfileAssignment );
				}

				if( response.Data?.DeleteProfileAssignment != null )
				{
					OnProxyDeletedProfileAssignment( response.Data.DeleteProfileAssignment );
				}

				if( response.Data?.NewProfile != null )
				{
					// Appended without checking for an existing profile with the same Id.
					var profile = new ProfileViewModel( response.Data?.NewProfile );
					OnUiThread( () =>
					{
						_profiles.Add( profile );
					} );
				}

				if( response.Data?.UpdateProfile != null )
				{
					OnProxyUpdateProfile( response.Data.UpdateProfile );
				}

				if( response.Data?.DeleteProfile != null )
				{
					// The lookup runs on the calling thread, and only the removal goes through
					// OnUiThread.
					var exists = _profiles.FirstOrDefault( q => q.Id.Equals( response.Data?.DeleteProfile.Id ) );

					if( exists != null )
					{
						OnUiThread( () =>
						{
							_profiles.Remove( exists );
						} );
					}
				}
			}
		}

		private void HandleError( Exception ex )
		{
			LoggerHelper.Error( ex );
		}

		/// <summary>
		/// HandleEvent does not await this handler, so several events can be in progress at the
		/// same time.
		/// </summary>
		private async void OnProxyAddedProfileAssignment( IProfileAssignmentType profileAssignment )
		{
			if( profileAssignment != null )
			{
				// Waits for the initial assignment load, so the event is applied to the loaded
				// collection instead of being mixed into it.
				await IsProfileAssignmentsDataReadyTask.ConfigureAwait( false );

				await OnUiThreadAsync( async () =>
				{
					var pua = _profileAssignments.FirstOrDefault( p => p.ProfileId.Equals( profileAssignment.ProfileId ) );
					if( pua != null )
					{
						pua.Users.Add( new UserTypeViewModel( profileAssignment.User ) );

						EventService.GetEvent<LwProfileAssignmentChanged>().Publish();

						return;
					}

					// The group is looked up again after the semaphore is taken, because another
					// handler may have created it while this one was waiting.
					await _newProfileAssignmentsRetrieveSemaphore.WaitAsync();

					try
					{
						pua = _profileAssignments.FirstOrDefault( p => p.ProfileId.Equals( profileAssignment.ProfileId ) );
						if( pua == null )
						{
							// A new group is built from the assignment and already holds its user,
							// so no user is added and LwProfileAssignmentChanged is not published
							// on this path.
							_profileAssignments.Add( new ProfileAssignmentViewModel( profileAssignment ) );
							return;
						}

						pua.Users.Add( new UserTypeViewModel( profileAssignment.User ) );

						EventService.GetEvent<LwProfileAssignmentChanged>().Publish();
					}
					finally
					{
						_newProfileAssignmentsRetrieveSemaphore.Release();
					}
				} );
			}
		}

		/// <summary>
		/// Treats an update as a move. The user is removed from the first group that contains their
		/// UserId, and the group is dropped if it becomes empty. The user is then added to the
		/// group for the new ProfileId, which is created if it does not exist. Unlike the add and
		/// delete handlers, this one does not wait for the initial load.
		/// </summary>
		private async void OnProxyUpdatedProfileAssignment( IProfileAssignmentType profileAssignment )
		{
			if( profileAssignment != null )
			{
				await OnUiThreadAsync( async () =>
				{
					// Iterates over a ToList snapshot, so removing pa inside the loop does not
					// break the enumeration; the break means at most one group loses the user.
					foreach( var pa in _profileAssignments.ToList() )
					{
						var existedUser = pa.Users.FirstOrDefault( u => u.UserId.Equals( profileAssignment.UserId ) );

						if( existedUser != null )
						{
							pa.Users.Remove( existedUser );

							if( pa.Users.Count == 0 )
							{
								_profileAssignments.Remove( pa );
								// When an emptied group is removed, only the collection change
								// signals it; no LwProfileAssignmentChanged is published.
								break;
							}

							EventService.GetEvent<LwProfileAssignmentChanged>().Publish();
							break;
						}
					}

					// Example: user U moves from profile A to B. U leaves A, and A is removed if U
					// was its only user. U is then added to B, or a new group B is created.
					var pua = _profileAssignments.FirstOrDefault( p => p.ProfileId.Equals( profileAssignment.ProfileId ) );
					if( pua != null )
					{
						pua.Users.Add( new UserTypeViewModel( profileAssignment.User ) );

						EventService.GetEvent<LwProfileAssignmentChanged>().Publish();
						return;
					}

					await _newProfileAssignmentsRetrieveSemaphore.WaitAsync();

					try
					{
						pua = _profileAssignments.FirstOrDefault( p => p.ProfileId.Equals( profileAssignment.ProfileId ) );
						if( pua != null )
						{
							pua.Users.Add( new UserTypeViewModel( profileAssignment.User ) );

							EventService.GetEvent<LwProfileAssignmentChanged>().Publish();
						}
						else
						{
							_profileAssignments.Add( new ProfileAssignmentViewModel( profileAssignment ) );
						}
					}
					finally
					{
						_newProfileAssignmentsRetrieveSemaphore.Release();
					}
				} );
			}
		}

		private async void OnProxyDeletedProfileAssignment( IProfileAssignmentType profileAssignment )
		{
			if( profileAssignment != null )
			{
				await IsProfileAssignmentsDataReadyTask.ConfigureAwait( false );

				OnUiThread( () =>
				{
					var pua = _profileAssignments.FirstOrDefault( p => p.ProfileId.Equals( profileAssignment.ProfileId ) );
					if( pua != null )
					{
						// A group with exactly one user is removed whole. Otherwise the user with
						// the matching UserId is removed and the change is published.
						if( pua.Users.Count == 1 )
						{
							_profileAssignments.Remove( pua );
						}
						else
						{
							var user = pua.Users.FirstOrDefault( u => u.UserId.Equals( profileAssignment.UserId ) );

							pua.Users.Remove( user );

							EventService.GetEvent<LwProfileAssignmentChanged>().Publish();
						}
					}
				} );
			}
		}

		/// <summary>
		/// Updates the matching profile in place on the calling thread, and does nothing if no
		/// profile has that Id.
		/// </summary>
		private void OnProxyUpdateProfile( IProfileType updateProfile )
		{
			var profile = _profiles.FirstOrDefault( p => p.Id.Equals( updateProfile.Id ) );

			profile?.Update( updateProfile );
		}
	}
}
