/*
 * Declares a GraphQL-backed proxy for profiles, profile assignments, events and users. Query and
 * mutation calls return Tasks of the typed results, and each SubscribeTo call registers an event
 * handler and an error handler. Login is exposed as a Task plus IsLoggedIn and Error.
 */
using IprsHandler;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Infrastructure.Common.Interfaces.LW;
using GraphQL;

namespace Infrastructure.Common.Interfaces.Services
{
	public interface ILwProxyService
	{
		string GraphQLUri { get; }
		bool IsLoggedIn { get; }
		/// <summary>
		/// A Task&lt;bool&gt; property, not a method, so callers await the login outcome instead of
		/// starting a login.
		/// </summary>
		Task<bool> LoginTask { get; }
		string Error { get; }
		string Version { get; }
		Task<IProfileType> AddProfile(IProfileType addedProfile);
		Task<IProfileType> UpdateProfile(IProfileType updatedProfile);
		Task<IProfileType> DeleteProfile(IProfileType deletedProfile);
		Task<IEnumerable<IProfileType>> GetAllProfileLight();
		/// <summary>
		/// Each subscription takes two handlers: one for every GraphQLResponse&lt;Subscription&gt;
		/// received and one for exceptions. Keep the returned IDisposable and dispose it to end
		/// that subscription.
		/// </summary>
		Task<IDisposable> SubscribeToAddProfile(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);
		Task<IDisposable> SubscribeToUpdateProfile(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);
		Task<IDisposable> SubscribeToDeleteProfile(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);
		/// <summary>
		/// The profile id is typed object here and in DeleteProfileAssignment, so the caller
		/// supplies whatever id type the profile uses.
		/// </summary>
		Task<IProfileAssignmentType> AddProfileAssignment(string userId, object profileId);
		/// <summary>
		/// Removes one profile from many users at once and returns the affected assignments as a
		/// collection.
		/// </summary>
		Task<IEnumerable<IProfileAssignmentType>> DeleteProfileAssignment(ICollection<string> userIds, object profileId);
		Task<IEnumerable<IProfileAssignmentType>> GetAllProfileAssignmentLight();
		Task<IEnumerable<IEventType>> GetLast5Events();
		Task<IDisposable> SubscribeToEvents(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);
		/// <summary>
		/// Fetches events between the two times given.
		/// </summary>
		Task<IEnumerable<IEventType>> GetEventsLightFieldsFiltered(DateTime startTime, DateTime endTime);
		Task<IDisposable> SubscribeToEventAction(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);
		Task<IDisposable> SubscribeToAddProfileAssignment(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);
		Task<IDisposable> SubscribeToUpdateProfileAssignment(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);
		Task<IDisposable> SubscribeToDeleteProfileAssignment(Action<GraphQLResponse<Subscription>> eventHandler, Action<Exception> errorHandler);
		Task<IEventType> AddEvent(IEventType eventType);
		/// <summary>
		/// Identifies the event by a decimal sosId and names the change with an EventEnumType
		/// value, not a full event object.
		/// </summary>
		Task<IEventType> UpdateEvent(decimal sosId, EventEnumType operation);
		Task<IEnumerable<ILoneWorkerUserType>> GetAllLwUsersLight();
	}
}
