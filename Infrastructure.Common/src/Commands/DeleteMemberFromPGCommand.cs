/*
 * Wraps a Prism DelegateCommand that asks for the selected contacts to be removed from a personal
 * group. The command is enabled only while at least one selected contact is in a group of type
 * PersonalGroup, and it re-checks this whenever a ContactsSelected event arrives on the UI thread.
 * When run, it looks for exactly one parent group: the only group of a single contact, or the only
 * group shared by all selected contacts. If it finds one, it publishes RemoveMemberRequested with
 * that group and the contacts; if not, it logs an error and does nothing.
 */
using Infrastructure.Common.Enums;
using Infrastructure.Common.Events;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Contacts;
using Infrastructure.Common.Interfaces.Services;
using Prism.Commands;
using Prism.Events;
using System.Collections.Generic;
using System.Linq;

namespace Infrastructure.Common.Commands
{
	public class DeleteMemberFromPGCommand : BaseViewModel
	{
		readonly IContactsManagerPrismService contactService;

		private DelegateCommand command;
		public DelegateCommand Command
		{
			get
			{
				return command;
			}
			set
			{
				if (Equals(command, value)) return;
				command = value;
				OnPropertyChanged();
			}
		}

		public DeleteMemberFromPGCommand(IContactsManagerPrismService contactsService)
		{
			contactService = contactsService;
			Command = new DelegateCommand(Execute, CanExecute);
			EventService.GetEvent<ContactsSelected>().Subscribe(o =>
			{
				Command.RaiseCanExecuteChanged();
			}, ThreadOption.UIThread);
		}

		private bool CanExecute()
		{
			return SelectedAndExistInPG.Any();
		}

		/// <summary>
		/// Runs the query again on every access, so one Execute reads the service's current
		/// selection several times.
		/// </summary>
		private IEnumerable<IContact> SelectedAndExistInPG
		{
			get
			{
				return contactService.GetSelectedContacts().Where(c => c.InGroups.Any(g => g.Type.Equals(PTXCallType.PersonalGroup)));
			}
		}

		private void Execute()
		{
			IContactGroup father;
			if (SelectedAndExistInPG.Count().Equals(1)) // the user chose to delete only one
			{
				if (SelectedAndExistInPG.First().InGroups.Count.Equals(1))
				{
					father = contactService.GetGroup(SelectedAndExistInPG.First().InGroups.First().ID);
				}
				else
				{
					LoggerHelper.Error("can't find only one father", "Execute");
					return;
				}
			}
			else // the user chose to delete multiple
			{
				// Intersects each contact's group list in turn. For example, {A,B} and {B,C} leave
				// {B}, which becomes the parent; {A,B} and {A,B} leave two groups, so the method
				// logs and stops.
				var list = SelectedAndExistInPG.Select(c => c.InGroups).ToList().Aggregate<IEnumerable<GroupIdentifier>>((previousList, nextList) => previousList.Intersect(nextList)).ToList();
				if (list.Count.Equals(1))
				{
					father = contactService.GetGroup(list.First().ID);
				}
				else
				{
					LoggerHelper.Error("can't find only one father in common", "Execute");
					return;
				}
			}
			// GetGroup may return null, and in that case nothing is published.
			if (father != null)
			{
				EventService.GetEvent<RemoveMemberRequested>().Publish((father, SelectedAndExistInPG.ToList()));
			}
			return;
		}
	}
}
