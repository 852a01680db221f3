/*
 * Declares a generic store that is also enumerable, so a foreach can walk its items. T must be a
 * reference type with a public parameterless constructor.
 */
using System.Collections.Generic;

namespace Infrastructure.Common.Interfaces.Services
{
	public interface IStorage<T> : IEnumerable<T> where T : class, new()
	{
		void Save(T entity);
		void Add(T entity);
		void Update(T entity);
		void Delete(T entity);
		void Clear();
	}
}
