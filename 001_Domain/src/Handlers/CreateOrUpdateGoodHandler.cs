/*
 * Saves a good from a command. It copies the code, prices, flags and foreign keys into a new Good,
 * adds or updates it depending on whether ID is 0, then commits the shared unit of work and
 * reports success.
 */
using System.Collections.Generic;
using CommandProcessor.Command;
using Data.Infrastructure;
using Data.Models;
using Data.Repositories;
using Domain.Commands;
namespace Domain.Handlers
{
    public class CreateOrUpdateGoodHandler : ICommandHandler<CreateOrUpdateGoodCommand>
    {
        private readonly IGoodRepository goodRepository;
        private readonly IUnitOfWork unitOfWork;
        public CreateOrUpdateGoodHandler(IGoodRepository goodRepository, IUnitOfWork unitOfWork)
        {
            this.goodRepository = goodRepository;
            this.unitOfWork = unitOfWork;
        }
        public ICommandResult Execute(CreateOrUpdateGoodCommand command)
        {
            // CategoryID, ContactID, ProductTypeID and UOMID are copied without checking that the
            // referenced rows exist. InputPrice, OutputPrice and DomesticPrice are stored as sent,
            // with none derived from another.
            var requestModel = new Good
            {
                ID = command.ID,
                Code = command.Code,
                Active = command.Active,
                Attachment = command.Attachment,
                CategoryID = command.CategoryID,
                ContactID = command.ContactID,
                Description = command.Description,
                DomesticPrice = command.DomesticPrice,
                InputPrice = command.InputPrice, 
                Lock = command.Lock, 
                Name = command.Name, 
                OutputPrice = command.OutputPrice, 
                ProductTypeID = command.ProductTypeID, 
                UOMID = command.UOMID
            };
            // For example, ID 0 adds a good and ID 42 updates; any non-zero ID, negative included,
            // is an update.
            if (requestModel.ID == 0) goodRepository.Add(requestModel);
            else goodRepository.Update(requestModel);
            // Committing inside Execute makes each command save independently.
            unitOfWork.Commit();
            // Returned only after Commit succeeds, so it is always true. Exceptions propagate.
            return new CommandProcessor.Command.CommandResult(true);
        }
        public ICommandResult ExecuteRange(IEnumerable<CreateOrUpdateGoodCommand> commands)
        {
            // Throws for every call, so goods are saved one command at a time.
            throw new System.NotSupportedException();
        }
    }
}
