namespace Data.Infrastructure
{
    /// <summary>
    /// Saves the changes marked on the context of its database factory.
    /// </summary>
    public class UnitOfWork : IUnitOfWork
    {
        private readonly IDatabaseFactory databaseFactory;

        public UnitOfWork(IDatabaseFactory databaseFactory)
        {
            this.databaseFactory = databaseFactory;
        }

        public void Commit()
        {
            databaseFactory.Get().SaveChanges();
        }
    }
}
