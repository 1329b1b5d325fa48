/*
 * Builds a ProductType from the command's ID, name, description, remark and status, sends it to
 * the product type repository, and commits the shared unit of work before returning success.
 */
using System.Collections.Generic;
using CommandProcessor.Command;
using Data.Infrastructure;
using Data.Models;
using Data.Repositories;
using Domain.Commands;
namespace Domain.Handlers
{
    /// <summary>
    /// Saves a product type, adding it when ID is 0 and updating it otherwise.
    /// </summary>
    public class CreateOrUpdateProductTypeHandler : ICommandHandler<CreateOrUpdateProductTypeCommand>
    {
        private readonly IProductTypeRepository productTypeRepository;
        private readonly IUnitOfWork unitOfWork;
        public CreateOrUpdateProductTypeHandler(IProductTypeRepository productTypeRepository, IUnitOfWork unitOfWork)
        {
            this.productTypeRepository = productTypeRepository;
            this.unitOfWork = unitOfWork;
        }
        public ICommandResult Execute(CreateOrUpdateProductTypeCommand command)
        {
            // The entity is new and not loaded. On the update path, every listed property, Status
            // included, is overwritten with the command's value, even when that value is null or a
            // default.
            var requestModel = new ProductType
            {
                ID = command.ID,
                Description = command.Description,
                Name = command.Name, 
                Remark = command.Remark, 
                Status = command.Status
            };
            // For example, ID 0 adds a product type and ID 4 updates one. A negative ID also goes
            // to Update.
            if (requestModel.ID == 0) productTypeRepository.Add(requestModel);
            else productTypeRepository.Update(requestModel);
            // Commit follows Add or Update so the change is saved within this call.
            unitOfWork.Commit();
            // Always true once Commit returns; a failing repository call or Commit throws instead.
            return new CommandProcessor.Command.CommandResult(true);
        }
        public ICommandResult ExecuteRange(IEnumerable<CreateOrUpdateProductTypeCommand> commands)
        {
            // Throws for any input, including an empty sequence.
            throw new System.NotSupportedException();
        }
    }
}
