/*
 * Deletes product types whose IDs come from the commands. One type is fetched and deleted as an
 * entity, and a batch is removed through a single Contains predicate. Both paths finish with one
 * commit and a success result.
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

    public class DeleteProductTypeHandler : ICommandHandler<DeleteProductTypeCommand>
    {
        private readonly IProductTypeRepository productTypeRepository;
        private readonly IUnitOfWork unitOfWork;

        public DeleteProductTypeHandler(IProductTypeRepository productTypeRepository, IUnitOfWork unitOfWork)
        {
            this.productTypeRepository = productTypeRepository;
            this.unitOfWork = unitOfWork;
        }

        public ICommandResult Execute(DeleteProductTypeCommand command)
        {
            // The entity is fetched first since Delete is called with the object, not the ID.
            var productType = this.productTypeRepository.GetById(command.ID);
            this.productTypeRepository.Delete(productType);
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }

        public ICommandResult ExecuteRange(IEnumerable<DeleteProductTypeCommand> commands)
        {
            // The deferred ID query is enumerated during predicate evaluation; an empty batch
            // matches nothing, and repeated IDs are matched once per row.
            var ids = commands.Select(y => y.ID);
            this.productTypeRepository.Delete(x => ids.Contains(x.ID));
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }
    }
}
