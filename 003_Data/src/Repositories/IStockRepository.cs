/*
 * Names the Stock repository; adds nothing to IRepository<Stock>.
 */
using Data.Infrastructure;
using Data.Models;

namespace Data.Repositories
{
    public interface IStockRepository : IRepository<Stock>
    {
    }
}
