/*
 * Stock repository with no members; it forwards the database factory to RepositoryBase.
 */
using Data.Infrastructure;
using Data.Models;

namespace Data.Repositories
{
    public class StockRepository : RepositoryBase<Stock>, IStockRepository
    {
        public StockRepository(IDatabaseFactory databaseFactory) : base(databaseFactory)
        {
        }
    }
}
