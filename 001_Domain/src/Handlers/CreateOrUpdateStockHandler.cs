/*
 * Maps a stock command onto a new Stock entity and saves it, inserting or updating according to
 * the command's ID. It then commits the unit of work and reports success. Batch calls are
 * rejected.
 */
namespace Domain.Handlers
{
    using CommandProcessor.Command;
    using Commands;
    using Data.Infrastructure;
    using Data.Repositories;
    using Data.Models;

    public partial class CreateOrUpdateStockHandler : ICommandHandler<CreateOrUpdateStockCommand>
    {
        private readonly IStockRepository stockRepository;
        private readonly IUnitOfWork unitOfWork;

        public CreateOrUpdateStockHandler(IStockRepository stockRepository, IUnitOfWork unitOfWork)
        {
            this.stockRepository = stockRepository;
            this.unitOfWork = unitOfWork;
        }

        public ICommandResult Execute(CreateOrUpdateStockCommand command)
        {
            // The entity is built fresh from the command, so an update carries exactly the eight
            // values copied here.
            var stock = new Stock()
            {
                ID = command.ID,
                Address = command.Address,
                Code = command.Code,
                CurrentCompanyID = command.CurrentCompanyID,
                Description = command.Description,
                MaxQuatity = command.MaxQuatity,
                Name = command.Name,
                Purchases = command.Purchases
            };
            // An ID of 0 marks a new stock and goes to Add; any other value, for example 15,
            // updates stock 15.
            if (stock.ID == 0)
                this.stockRepository.Add(stock);
            else
                this.stockRepository.Update(stock);
            // Commit comes after the repository call so that the change is included; true is
            // returned whenever nothing throws.
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }

        /// <summary>
        /// Batch execution always throws NotSupportedException, as in the other create handlers.
        /// </summary>
        public ICommandResult ExecuteRange(System.Collections.Generic.IEnumerable<CreateOrUpdateStockCommand> commands)
        {
            throw new System.NotSupportedException();
        }
    }
}
