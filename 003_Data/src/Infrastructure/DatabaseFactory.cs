using Data.Models;

namespace Data.Infrastructure
{
    /// <summary>
    /// Creates one context on first use and disposes it with the factory.
    /// </summary>
    public class DatabaseFactory : IDatabaseFactory
    {
        private QuanLySanXuatContext dataContext;

        public QuanLySanXuatContext Get()
        {
            return dataContext ?? (dataContext = new QuanLySanXuatContext());
        }

        public void Dispose()
        {
            dataContext?.Dispose();
            dataContext = null;
        }
    }
}
