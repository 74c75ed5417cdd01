/*
 * Generic async storage contract: list all, insert, update, delete, look up by primary key, and
 * clear.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	public interface IDAO<T>
	{
		Task<List<T>> GetAll();
		Task Insert(T entity);
		Task Update(T entity);
		Task Delete(T entity);
		Task<T> GetByPK(object obj);
		Task Clear();
	}
}
