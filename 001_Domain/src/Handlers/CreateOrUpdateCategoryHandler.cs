/*
 * Maps a category command onto a new Category entity, passes it to the category repository and
 * commits the shared unit of work, all within one Execute call.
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
    /// Saves a category, adding it when ID is 0 and updating it otherwise.
    /// </summary>
    public class CreateOrUpdateCategoryHandler : ICommandHandler<CreateOrUpdateCategoryCommand>
    {
        private readonly ICategoryRepository categoryRepository;
        private readonly IUnitOfWork unitOfWork;
        public CreateOrUpdateCategoryHandler(ICategoryRepository categoryRepository, IUnitOfWork unitOfWork)
        {
            this.categoryRepository = categoryRepository;
            this.unitOfWork = unitOfWork;
        }
        public ICommandResult Execute(CreateOrUpdateCategoryCommand command)
        {
            // Only these four properties are set on a freshly built entity, and it is not loaded
            // from the repository. On the update path, any other Category property therefore keeps
            // its default on the object passed to Update.
            var requestModel = new Category
            {
                ID = command.ID,
                Description = command.Description,
                Name = command.Name, 
                Remark = command.Remark
            };
            // For example, ID 0 adds a new category and ID 5 updates; any non-zero ID, negative
            // included, is treated as an update.
            if (requestModel.ID == 0) categoryRepository.Add(requestModel);
            else categoryRepository.Update(requestModel);
            unitOfWork.Commit();
            // Reached only after Commit returns, so the result is always true. Failures surface as
            // exceptions.
            return new CommandProcessor.Command.CommandResult(true);
        }
        public ICommandResult ExecuteRange(IEnumerable<CreateOrUpdateCategoryCommand> commands)
        {
            // Throws for every call, so categories must be saved one command at a time.
            throw new System.NotSupportedException();
        }
    }
}
