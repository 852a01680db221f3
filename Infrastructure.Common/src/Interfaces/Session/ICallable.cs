/*
 * A call target that exposes its ID and call type as methods and has a settable, observable name.
 */
using System.ComponentModel;
using Infrastructure.Common.Enums;

namespace Infrastructure.Common.Interfaces.Session
{
	public interface ICallable : INotifyPropertyChanged
	{
		ulong               CallID();
		string              Name { get; set; }
		PTXCallType         CallType();
	}
}
