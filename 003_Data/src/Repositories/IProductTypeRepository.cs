/*
 * Names the ProductType repository; adds nothing to IRepository<ProductType>.
 */
using Data.Infrastructure;
using Data.Models;

namespace Data.Repositories
{
    public interface IProductTypeRepository : IRepository<ProductType>
    {
    }
}
