/*
 * Currency repository adding nothing itself; it hands the database factory to RepositoryBase.
 */
using Data.Infrastructure;
using Data.Models;

namespace Data.Repositories
{
    public class CurrencyRepository : RepositoryBase<Currency>, ICurrencyRepository
    {
        public CurrencyRepository(IDatabaseFactory databaseFactory) : base(databaseFactory)
        {
        }
    }
}
