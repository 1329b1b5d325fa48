/*
 * Removes categories by ID. It removes a single one by loading it and deleting the entity, or
 * several through one predicate over the commands' IDs. Each call ends with one commit and returns
 * success.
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

    public class DeleteCategoryHandler : ICommandHandler<DeleteCategoryCommand>
    {
        private readonly ICategoryRepository categoryRepository;
        private readonly IUnitOfWork unitOfWork;

        public DeleteCategoryHandler(ICategoryRepository categoryRepository, IUnitOfWork unitOfWork)
        {
            this.categoryRepository = categoryRepository;
            this.unitOfWork = unitOfWork;
        }

        public ICommandResult Execute(DeleteCategoryCommand command)
        {
            // Delete takes the loaded entity here, so the lookup has to come before it.
            var category = this.categoryRepository.GetById(command.ID);
            this.categoryRepository.Delete(category);
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }

        public ICommandResult ExecuteRange(IEnumerable<DeleteCategoryCommand> commands)
        {
            // The lazy ID sequence is consumed inside the predicate; duplicate IDs change nothing,
            // and no commands means no rows match.
            var ids = commands.Select(y => y.ID);
            this.categoryRepository.Delete(x => ids.Contains(x.ID));
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }
    }
}
