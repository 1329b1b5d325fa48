/*
 * UOM repository with no members; it forwards the database factory to RepositoryBase.
 */
using Data.Infrastructure;
using Data.Models;

namespace Data.Repositories
{
    public class UOMRepository : RepositoryBase<UOM>, IUOMRepository
    {
        public UOMRepository(IDatabaseFactory databaseFactory) : base(databaseFactory)
        {
        }
    }
}
