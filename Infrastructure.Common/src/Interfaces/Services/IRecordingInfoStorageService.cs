/*
 * Declares storage for RecordingInfo entries: add, update and read all.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.Services
{
	public interface IRecordingInfoStorageService
	{
		void AddRecord(RecordingInfo info);
		void UpdateRecord(RecordingInfo info);
		IEnumerable<RecordingInfo> GetAll();
	}
}
