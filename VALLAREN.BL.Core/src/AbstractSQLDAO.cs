using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;


namespace VALLAREN.BL.Core
{


	/// <summary>
	/// Generic SQLite data access for one entity type; every call goes through Instance, so it must
	/// be assigned before any method runs.
	/// </summary>
	public abstract class AbstractSQLDAO<T> : IDAO<T> where T : class, new()
	{

        private SQLiteAsyncConnection _instance;

		/// <summary>
		/// Get all entities listed on table with specific type of T.
		/// </summary>
		public async System.Threading.Tasks.Task<List<T>> GetAll()
		{
            var result = await Instance.Table<T>().ToListAsync().ConfigureAwait(false);
            return result;
		}

		/// <summary>
		/// Get an entity by his primary key.
		/// </summary>
		public async System.Threading.Tasks.Task<T> GetByPK(object obj)
		{
            var result = await Instance.FindAsync<T>(obj).ConfigureAwait(false);
            return result;
		}

		/// <summary>
		/// Insert a new entity.
		/// </summary>
		public async System.Threading.Tasks.Task Insert(T entity)
		{
			try
			{
                await Instance.InsertAsync(entity).ConfigureAwait(false);
			}
			catch (SQLiteException exception)
			{
                // A missing table is created on first write and the insert retried once; any other
                // SQLite error is rethrown to the caller.
                if (exception.Message.Contains("no such table")) {
                    await Instance.CreateTableAsync<T>(CreateFlags.ImplicitPK | CreateFlags.AutoIncPK);
                    await Instance.InsertAsync(entity).ConfigureAwait(false);
                }
                else throw;
			}
		}

        /// <summary>
        /// Update a specific entity.
        /// </summary>
        public async System.Threading.Tasks.Task Update(T entity)
        {
            try
            {
                await Instance.UpdateAsync(entity).ConfigureAwait(false);

            }
            catch (SQLiteException exception)
            {
                // Same recovery as Insert: the table is created and the update retried once. Other
                // SQLite errors are rethrown to the caller.
                if (exception.Message.Contains("no such table")) {
                    await Instance.CreateTableAsync<T>(CreateFlags.ImplicitPK | CreateFlags.AutoIncPK);
                    await Instance.UpdateAsync(entity).ConfigureAwait(false);
                }
                else throw;
            }
        }

		/// <summary>
		/// Delete an entity from database.
		/// </summary>
		public async System.Threading.Tasks.Task Delete(T entity)
		{
            await Instance.DeleteAsync(entity).ConfigureAwait(false);
		}

		/// <summary>
		/// Clear the entire table.
		/// </summary>
		public async System.Threading.Tasks.Task Clear()
		{
            // Clearing drops and recreates the table, so auto-increment ids start again from the
            // beginning afterwards.
            await Instance.DropTableAsync<T>().ConfigureAwait(false);
            await Instance.CreateTableAsync<T>(CreateFlags.ImplicitPK | CreateFlags.AutoIncPK).ConfigureAwait(false);
		}

        public SQLiteAsyncConnection Instance
        {
            get { return _instance; }
            // The connection can be set only once; later assignments, including null, are ignored
            // while a connection is held.
            set 
            { 
                if(_instance == null)
                    _instance = value;
            }
        }
	}
}
