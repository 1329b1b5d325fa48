/*
 * Saves a stock-in record from a command. It copies the command's fields into a new
 * ActualGoodInStock, chooses between the repository's Add and Update by ID, then commits the
 * shared unit of work. The whole path runs inside one Execute call and returns success once Commit
 * returns.
 */
using System.Collections.Generic;
using CommandProcessor.Command;
using Data.Infrastructure;
using Data.Models;
using Data.Repositories;
using Domain.Commands;
namespace Domain.Handlers
{
    public class CreateOrUpdateActualGoodInStockHandler : ICommandHandler<CreateOrUpdateActualGoodInStockCommand>
    {
        private readonly IActualGoodInStockRepository actualGoodInStockRepository;
        private readonly IUnitOfWork unitOfWork;
        public CreateOrUpdateActualGoodInStockHandler(IActualGoodInStockRepository actualGoodInStockRepository, IUnitOfWork unitOfWork)
        {
            this.actualGoodInStockRepository = actualGoodInStockRepository;
            this.unitOfWork = unitOfWork;
        }
        public ICommandResult Execute(CreateOrUpdateActualGoodInStockCommand command)
        {
            // The entity is built fresh from the command and not loaded first. The input, output
            // and remaining quantities are stored exactly as sent, and nothing here derives one
            // from another.
            var requestModel = new ActualGoodInStock
            {
                ID = command.ID,
                CompanyID = command.CompanyID,
                DateIn = command.DateIn,
                GoodID = command.GoodID,
                InputPrice = command.InputPrice,
                InputQuantity = command.InputQuantity,
                OutputQuantity = command.OutputQuantity,
                RemainQuantity = command.RemainQuantity,
                StockID = command.StockID,
                UOMID = command.UOMID
            };
            // For example, ID 0 goes to Add and ID 17 goes to Update. Any non-zero value,
            // including a negative one, takes the update path.
            if ( requestModel.ID == 0 ) actualGoodInStockRepository.Add(requestModel);
            else actualGoodInStockRepository.Update(requestModel);
            // Commit follows Add or Update so that the change is saved within the same call.
            unitOfWork.Commit();
            // Always true when reached. An exception from the repository or from Commit propagates
            // rather than producing a false result.
            return new CommandProcessor.Command.CommandResult(true);
        }
        public ICommandResult ExecuteRange(IEnumerable<CreateOrUpdateActualGoodInStockCommand> commands)
        {
            throw new System.NotSupportedException();
        }
    }
}
