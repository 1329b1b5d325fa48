/*
 * Removes goods either singly, by loading the good with the command's ID and deleting it, or in
 * bulk, by deleting every good whose ID appears in the batch. Each path calls Commit on the unit
 * of work once and then reports success.
 */
using System.Linq;
using CommandProcessor.Command;
using Data.Infrastructure;
using Data.Repositories;
using Domain.Commands;

namespace Domain.Handlers
{
    public class DeleteGoodHandler : ICommandHandler<DeleteGoodCommand>
    {
        private readonly IGoodRepository goodRepository;
        private readonly IUnitOfWork unitOfWork;

        public DeleteGoodHandler(IGoodRepository goodRepository, IUnitOfWork unitOfWork)
        {
            this.goodRepository = goodRepository;
            this.unitOfWork = unitOfWork;
        }

        public ICommandResult Execute(DeleteGoodCommand command)
        {
            // Delete is given the loaded entity, so the good is first fetched by the command's ID.
            var good = goodRepository.GetById(command.ID);
            goodRepository.Delete(good);
            // Committing straight after Delete gives each single deletion its own commit.
            unitOfWork.Commit();

            // Success is returned unconditionally; nothing from the lookup or the delete is
            // inspected.
            return new CommandResult(true);
        }

        public ICommandResult ExecuteRange(System.Collections.Generic.IEnumerable<DeleteGoodCommand> commands)
        {
            // ids is a deferred query, not a list, so commands is enumerated again whenever the
            // predicate reads it; commands with IDs 3 and 7 match goods 3 and 7.
            var ids = commands.Select(x => x.ID);
            goodRepository.Delete(x => ids.Contains(x.ID));
            // A single Commit covers the whole batch instead of one commit per good.
            unitOfWork.Commit();

            return new CommandResult(true);
        }
    }
}
