/*
 * Saves a company from a command. It copies the command's contact and profile fields into a new
 * Company, adds or updates it depending on whether ID is 0, then commits the shared unit of work
 * before reporting success.
 */
using System.Collections.Generic;
using CommandProcessor.Command;
using Data.Infrastructure;
using Data.Models;
using Data.Repositories;
using Domain.Commands;
namespace Domain.Handlers
{
    public class CreateOrUpdateCompanyHandler : ICommandHandler<CreateOrUpdateCompanyCommand>
    {
        private readonly ICompanyRepository companyRepository;
        private readonly IUnitOfWork unitOfWork;
        public CreateOrUpdateCompanyHandler(ICompanyRepository companyRepository, IUnitOfWork unitOfWork)
        {
            this.companyRepository = companyRepository;
            this.unitOfWork = unitOfWork;
        }
        public ICommandResult Execute(CreateOrUpdateCompanyCommand command)
        {
            // Built fresh from the command, not loaded. ParentID and OrgaType are copied as given,
            // with no check here that the parent company exists or differs from this one.
            var requestModel = new Company
            {
                ID = command.ID,
                Business = command.Business,
                Description = command.Description,
                DisplayName = command.DisplayName,
                Email = command.Email,
                Logo = command.Logo,
                OrgaType = command.OrgaType,
                ParentID = command.ParentID,
                PostAddress = command.PostAddress,
                PostAttention = command.PostAttention,
                Tel_Num = command.Tel_Num,
                TradingName = command.TradingName,
                Website = command.Website
            };
            // ID 0 means a new company, for example, while ID 9 updates company 9. A negative ID
            // also takes the update path.
            if (requestModel.ID == 0) companyRepository.Add(requestModel);
            else companyRepository.Update(requestModel);
            // Commit runs after the repository call so the add or update is saved within this one
            // Execute call.
            unitOfWork.Commit();
            // Always true once Commit returns. Exceptions from the repository or Commit propagate
            // to the caller.
            return new CommandProcessor.Command.CommandResult(true);
        }
        public ICommandResult ExecuteRange(IEnumerable<CreateOrUpdateCompanyCommand> commands)
        {
            // Throws for any input, so companies are saved one command at a time.
            throw new System.NotSupportedException();
        }
    }
}
