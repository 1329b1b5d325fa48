/*
 * ProductType repository with no members of its own; it forwards the database factory to
 * RepositoryBase.
 */
using Data.Infrastructure;
using Data.Models;

namespace Data.Repositories
{
    public class ProductTypeRepository : RepositoryBase<ProductType>, IProductTypeRepository
    {
        public ProductTypeRepository(IDatabaseFactory databaseFactory) : base(databaseFactory)
        {
        }
    }
}
