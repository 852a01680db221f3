/*
 * Generic LiteDB-backed store for one entity type, kept in a collection named after the type's
 * simple name within the base class's shared Storage. Enumeration runs a find-all query created in
 * the constructor. Save, Add and Update all upsert, and Delete removes by the entity's Id.
 */
using System.Collections.Generic;
using System.Composition;
using Infrastructure.Common.Enums;
using Infrastructure.Common.Helpers;
using Infrastructure.Common.Interfaces.Services;
using Infrastructure.Localization;
using LiteDB;

namespace Infrastructure.Persistence
{
    [Export(typeof(IStorage<>))]
    [Shared]
    public class StorageService<T> : StorageServiceBase, IStorage<T> where T : class, new()
    {
        private readonly ILiteCollection<T> _collection;
        private readonly IEnumerable<T> _query;

        public StorageService()
        {
            try
            {
                _collection = Storage.GetCollection<T>(typeof(T).Name);
                _query = _collection.FindAll();
            }
            catch (System.UnauthorizedAccessException ex)
            {
                // An access failure also shows the user a message before rethrowing. The log text
                // joins the message with up to two levels of inner messages.
                LoggerHelper.Error(ex.Message + ex.InnerException?.Message + ex.InnerException?.InnerException?.Message, ex);
                UserInteractionHelper.ShowInfoMessageAsync(
                    LocalizeMarkupExtension.Localize<string>("ProfileStorFailMsg_Msg") + ex.Message,
                    LocalizeMarkupExtension.Localize<string>("ProfileStorFailMsg_Title"),
                    UserMessageOption.Ok);

                throw;
            }
            catch (System.Exception ex)
            {
                LoggerHelper.Error(ex.Message + ex.InnerException?.Message + ex.InnerException?.InnerException?.Message, ex);
                throw;
            }
        }

        public void Delete(T entity)
        {
            // Id is read at runtime, so T must expose an Id property; a type without one fails
            // only when Delete runs.
            dynamic dentity = entity;
            var key = dentity.Id;
            _collection.Delete(key);
        }

        public void Clear()
        {
            _collection.DeleteAll();
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _query.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Save(T entity)
        {
            _collection.Upsert(entity);
        }

        public void Add(T entity)
        {
            // Add and Update both upsert, so adding an existing key replaces it and updating a
            // missing one inserts it.
            Save(entity);
        }

        public void Update(T entity)
        {
            Save(entity);
        }
    }
}
