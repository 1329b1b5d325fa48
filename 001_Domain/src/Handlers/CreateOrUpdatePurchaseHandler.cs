/*
 * Saves a purchase header from a command. It copies its company, contact, stock, dates, users,
 * status and money fields into a new Purchase, adds it when ID is 0 or updates it otherwise, then
 * commits the shared unit of work and reports success. Its detail lines are saved separately.
 */
using System.Collections.Generic;
using CommandProcessor.Command;
using Data.Infrastructure;
using Data.Models;
using Data.Repositories;
using Domain.Commands;
namespace Domain.Handlers
{
    public class CreateOrUpdatePurchaseHandler : ICommandHandler<CreateOrUpdatePurchaseCommand>
    {
        private readonly IPurchaseRepository purchaseRepository;
        private readonly IUnitOfWork unitOfWork;
        public CreateOrUpdatePurchaseHandler(IPurchaseRepository purchaseRepository, IUnitOfWork unitOfWork)
        {
            this.purchaseRepository = purchaseRepository;
            this.unitOfWork = unitOfWork;
        }
        public ICommandResult Execute(CreateOrUpdatePurchaseCommand command)
        {
            // SubTotal, Discount, Tax and TotalMoney are stored exactly as sent, and nothing here
            // recomputes them from the detail lines or from each other. UseVAT is copied too, but
            // it is not applied to Tax. CreatedDate and CreatedUserID are also taken from the
            // command rather than set here, so an update overwrites them with whatever the command
            // carries.
            var requestModel = new Purchase
            {
                ID = command.ID,
                ApprovalDate = command.ApprovalDate, 
                ApprovalUserID = command.ApprovalUserID, 
                Attactment = command.Attactment, 
                Code = command.Code, 
                CompanyID = command.CompanyID, 
                ContactAddress = command.ContactAddress, 
                ContactID = command.ContactID, 
                ContactName = command.ContactName, 
                CreatedDate = command.CreatedDate, 
                CreatedUserID = command.CreatedUserID, 
                Discount = command.Discount, 
                DueDate = command.DueDate, 
                Note = command.Note, 
                Status = command.Status, 
                StockID = command.StockID, 
                SubTotal = command.SubTotal, 
                Tax = command.Tax, 
                TotalMoney = command.TotalMoney, 
                UseVAT = command.UseVAT
            };
            // For example, ID 0 creates a purchase and ID 21 updates one. Any non-zero ID,
            // negative included, takes the update path.
            if (requestModel.ID == 0) purchaseRepository.Add(requestModel);
            else purchaseRepository.Update(requestModel);
            // Commit runs after Add or Update so the header is saved in this call, independent of
            // any detail commits.
            unitOfWork.Commit();
            // Always true once Commit returns; failures arrive as exceptions.
            return new CommandProcessor.Command.CommandResult(true);
        }
        public ICommandResult ExecuteRange(IEnumerable<CreateOrUpdatePurchaseCommand> commands)
        {
            // Throws for any input, so purchases are saved one command at a time.
            throw new System.NotSupportedException();
        }
    }
}
