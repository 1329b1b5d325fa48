/*
 * Saves one purchase line from a command. It copies the line's good, unit, price, quantity,
 * discount and total into a new PurchaseDetail, adds or updates it by ID, then commits the shared
 * unit of work and returns success.
 */
using System.Collections.Generic;
using CommandProcessor.Command;
using Data.Infrastructure;
using Data.Models;
using Data.Repositories;
using Domain.Commands;
namespace Domain.Handlers
{
    public class CreateOrUpdatePurchaseDetailHandler : ICommandHandler<CreateOrUpdatePurchaseDetailCommand>
    {
        private readonly IPurchaseDetailRepository purchaseDetailRepository;
        private readonly IUnitOfWork unitOfWork;
        public CreateOrUpdatePurchaseDetailHandler(IPurchaseDetailRepository purchaseDetailRepository, IUnitOfWork unitOfWork)
        {
            this.purchaseDetailRepository = purchaseDetailRepository;
            this.unitOfWork = unitOfWork;
        }
        public ICommandResult Execute(CreateOrUpdatePurchaseDetailCommand command)
        {
            // TotalMoney is taken from the command and not computed from Price, Quantity and
            // Discount. For example, Price 10, Quantity 3 and TotalMoney 25 are stored as 10, 3
            // and 25.
            var requestModel = new PurchaseDetail
            {
                ID = command.ID,
                Description = command.Description, 
                Discount = command.Discount, 
                GoodID = command.GoodID, 
                Price = command.Price, 
                PurchaseID = command.PurchaseID, 
                Quantity = command.Quantity, 
                TotalMoney = command.TotalMoney, 
                UOMID = command.UOMID
            };
            if (requestModel.ID == 0) purchaseDetailRepository.Add(requestModel);
            else purchaseDetailRepository.Update(requestModel);
            // Each detail is committed on its own, so saving a purchase and its lines takes
            // separate Execute calls, each with its own commit.
            unitOfWork.Commit();
            // Always true when reached; exceptions from the repository or Commit propagate.
            return new CommandProcessor.Command.CommandResult(true);
        }
        public ICommandResult ExecuteRange(IEnumerable<CreateOrUpdatePurchaseDetailCommand> commands)
        {
            // Throws for every call, so lines cannot be saved as a batch here.
            throw new System.NotSupportedException();
        }
    }
}
