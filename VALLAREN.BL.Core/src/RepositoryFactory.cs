/*
 * Opens one SQLite database, starts creating the tables for three entity types on it, and hands
 * out repositories that query those tables. The constructor stores the connection in a static
 * field, and each nested repository copies that field into its Instance when it is built, so a
 * factory must exist before any repository is made. Each query catches SQLiteException: if the
 * message mentions a missing table it starts creating that table, and it then returns null or
 * nothing instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SQLite;

namespace VALLAREN.BL.Core
{
    public class RepositoryFactory : IRepositoryFactory
    {
        /// <summary>
        /// Shared by every factory and repository; constructing another factory replaces it, while
        /// repositories built earlier keep the connection already copied into Instance.
        /// </summary>
        public static SQLiteAsyncConnection _connection;

        public RepositoryFactory(ISQLiteDb connectionFactory, string SQLiteDataBaseLocation = "db.db3")
        {
            _connection = connectionFactory.GetAsyncConnection(SQLiteDataBaseLocation);
            // The returned task is not awaited, so the constructor returns before the tables
            // exist; a query that runs first can meet a missing table, which the catch blocks
            // below handle.
            _connection.CreateTablesAsync<JobSeekerStatement, UserToken, JobSeeker>(CreateFlags.ImplicitPK | CreateFlags.AutoIncPK).ConfigureAwait(false);
        }

        /// <summary>
        /// Each call builds a new repository rather than reusing one, and each picks up whatever
        /// connection the static field holds at that moment.
        /// </summary>
        public IUserTokenRepository GetUserTokenRepository()
        {
            return new UserTokenRepository();
        }

        public IJobSeekerRepository GetJobSeekerRepository()
        {
            return new JobSeekerRepository();
        }
        
        public IJobSeekerStatementRepository GetJobSeekerStatementRepository()
        {
            return new JobSeekerStatementRepository();
        }

        public class JobSeekerStatementRepository : AbstractSQLDAO<JobSeekerStatement>, IJobSeekerStatementRepository
        {
            public JobSeekerStatementRepository()
            {
                Instance = _connection;
            }

            public async Task<List<JobSeekerStatement>> GetAllByCountry(string country)
            {
                try
                {
                    // Reads the static field rather than Instance, and matches country exactly in
                    // SQL.
                    return await _connection.Table<JobSeekerStatement>().Where(x => x.Country == country)
                        .ToListAsync().ConfigureAwait(false);
                }
                catch (SQLiteException e)
                {
                    if (e.Message.Contains("no such table"))
                        Instance.CreateTableAsync<JobSeekerStatement>(CreateFlags.ImplicitPK | CreateFlags.AutoIncPK);

                    // Callers get null, not an empty list, for any SQLiteException; other
                    // exception types propagate.
                    return null;
                }
            }

            public async Task DeleteByCountryAndStatement(string country, string what, string where)
            {
                try
                {
                    // Only the country filter runs in the database; What and Where are compared in
                    // memory afterwards.
                    List<JobSeekerStatement> results = await _connection.Table<JobSeekerStatement>()
                        .Where(x => x.Country == country).ToListAsync().ConfigureAwait(false);

                    foreach (var statement in results)
                    {
                        // Case-insensitive under the current culture, so "Oslo" matches "oslo";
                        // every matching row is deleted, including duplicates.
                        if(string.Equals(statement.What, what, StringComparison.CurrentCultureIgnoreCase) && string.Equals(statement.Where, where, StringComparison.CurrentCultureIgnoreCase))
                            Delete(statement).ConfigureAwait(false);
                    }
                }
                catch (SQLiteException e)
                {
                    if (e.Message.Contains("no such table"))
                        Instance.CreateTableAsync<JobSeekerStatement>(CreateFlags.ImplicitPK | CreateFlags.AutoIncPK);
                }
            }
        }

        public class UserTokenRepository : AbstractSQLDAO<UserToken>, IUserTokenRepository
        {
            public UserTokenRepository()
            {
                Instance = _connection;
            }

            public async Task<UserToken> GetLastUserToken(string tokenType, string country)
            {
                try
                {
                    // Returns the token with the latest expiry among those matching both type and
                    // country; with expiries at 10:00 and 12:00 the 12:00 one comes back, and null
                    // if none match.
                    return await Instance.Table<UserToken>().Where(x => x.Type == tokenType && x.Country == country)
                        .OrderByDescending(x => x.ExpireDateTime).Take(1).FirstOrDefaultAsync().ConfigureAwait(false);
                }
                catch (SQLiteException e)
                {
                    if (e.Message.Contains("no such table"))
                        Instance.CreateTableAsync<UserToken>(CreateFlags.ImplicitPK | CreateFlags.AutoIncPK);

                    return null;
                }
            }
            
            public async Task<UserToken> GetLastUserTokenByUsername(string tokenType,string username,string country)
            {
                try
                {
                    // Same as GetLastUserToken, but also requires an exact username match.
                    return await Instance.Table<UserToken>()
                        .Where(x => x.Type == tokenType && x.Country == country && x.Username == username)
                        .OrderByDescending(x => x.ExpireDateTime).Take(1).FirstOrDefaultAsync().ConfigureAwait(false);
                }
                catch (SQLiteException e)
                {
                    if (e.Message.Contains("no such table"))
                        Instance.CreateTableAsync<UserToken>(CreateFlags.ImplicitPK | CreateFlags.AutoIncPK);

                    return null;
                }
            }
        }

        public class JobSeekerRepository : AbstractSQLDAO<JobSeeker>, IJobSeekerRepository
        {
            public JobSeekerRepository()
            {
                Instance = _connection;
            }

            public async Task<JobSeeker> GetJobSeekerByCountry(string country)
            {
                try
                {
                    // With auto-incremented keys the highest Id is the most recently inserted row
                    // for that country, so earlier rows for the same country are ignored.
                    return await Instance.Table<JobSeeker>().Where(x => x.Country == country)
                        .OrderByDescending(x => x.Id).Take(1).FirstOrDefaultAsync().ConfigureAwait(false);
                }
                catch (SQLiteException e)
                {
                    if (e.Message.Contains("no such table"))
                        Instance.CreateTableAsync<JobSeeker>(CreateFlags.ImplicitPK | CreateFlags.AutoIncPK);

                    return null;
                }
            }

            public async Task<JobSeeker> GetJobSeekerByEmail(string email)
            {
                try
                {
                    // Picks the highest-Id row for the email, so if several rows share it the
                    // latest inserted one wins.
                    return await Instance.Table<JobSeeker>().Where(x => x.Email == email).OrderByDescending(x => x.Id)
                        .Take(1).FirstOrDefaultAsync().ConfigureAwait(false);
                }
                catch (SQLiteException e)
                {
                    if (e.Message.Contains("no such table"))
                        Instance.CreateTableAsync<JobSeeker>(CreateFlags.ImplicitPK | CreateFlags.AutoIncPK);

                    return null;
                }
            }
        }
    }
}
