/*
 * Saves a contact from a command. It copies the command's name, address and communication fields
 * into a new Contact, adds it when ID is 0 or updates it otherwise, then commits the shared unit
 * of work and returns success.
 */
using System.Collections.Generic;
using CommandProcessor.Command;
using Data.Infrastructure;
using Data.Models;
using Data.Repositories;
using Domain.Commands;
namespace Domain.Handlers
{
    public class CreateOrUpdateContactHandler : ICommandHandler<CreateOrUpdateContactCommand>
    {
        private readonly IContactRepository contactRepository;
        private readonly IUnitOfWork unitOfWork;
        public CreateOrUpdateContactHandler(IContactRepository contactRepository, IUnitOfWork unitOfWork)
        {
            this.contactRepository = contactRepository;
            this.unitOfWork = unitOfWork;
        }
        public ICommandResult Execute(CreateOrUpdateContactCommand command)
        {
            // The entity is new and filled only from the command. On an update, a field the
            // command leaves null is set to null on the object handed to Update, rather than
            // keeping the value already stored.
            var requestModel = new Contact
            {
                ID = command.ID,
                Code = command.Code,
                ContactName = command.ContactName,
                Description = command.Description,
                Email = command.Email,
                Fax_Num = command.Fax_Num,
                PostAddress = command.PostAddress,
                PostAttention = command.PostAttention,
                PostCity = command.PostCity,
                PostCountry = command.PostCountry,
                Website = command.Website,
                Type = command.Type,
                Tel_Num = command.Tel_Num, 
            };
            // For example, ID 0 adds a contact and ID 12 updates; every non-zero ID, negative
            // included, goes to Update.
            if (requestModel.ID == 0) contactRepository.Add(requestModel);
            else contactRepository.Update(requestModel);
            // Committing here makes each Execute call save its change on its own.
            unitOfWork.Commit();
            // Success is unconditional once Commit returns. Failures arrive as exceptions, not as
            // a false result.
            return new CommandProcessor.Command.CommandResult(true);
        }
        public ICommandResult ExecuteRange(IEnumerable<CreateOrUpdateContactCommand> commands)
        {
            // Throws for every call, even with an empty list.
            throw new System.NotSupportedException();
        }
    }
}
