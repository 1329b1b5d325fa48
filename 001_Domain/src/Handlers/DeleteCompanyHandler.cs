/*
 * Removes companies by ID. It removes one by fetching it and deleting the entity, or many through
 * a single predicate over the commands' IDs. Both paths commit once and return success.
 */
namespace Domain.Handlers
{
    using CommandProcessor.Command;
    using Commands;
    using Data.Infrastructure;
    using Data.Repositories;
    using Data.Models;
    using System.Collections.Generic;
    using System.Linq;

    public class DeleteCompanyHandler : ICommandHandler<DeleteCompanyCommand>
    {
        private readonly ICompanyRepository companyRepository;
        private readonly IUnitOfWork unitOfWork;

        public DeleteCompanyHandler(ICompanyRepository companyRepository, IUnitOfWork unitOfWork)
        {
            this.companyRepository = companyRepository;
            this.unitOfWork = unitOfWork;
        }

        public ICommandResult Execute(DeleteCompanyCommand command)
        {
            // The fetched entity, not the ID, is what this Delete overload receives.
            var company = this.companyRepository.GetById(command.ID);
            this.companyRepository.Delete(company);
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }

        public ICommandResult ExecuteRange(IEnumerable<DeleteCompanyCommand> commands)
        {
            // The IDs are projected lazily and tested with Contains inside the predicate, so a
            // repeated ID adds nothing and an empty batch deletes nothing.
            var ids = commands.Select(y => y.ID);
            this.companyRepository.Delete(x => ids.Contains(x.ID));
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }
    }
}
