/*
 * Deletes currencies by ID. A single currency is deleted as a loaded entity, and a batch is
 * deleted by a predicate matching any listed ID. Each call commits the unit of work once and
 * returns success.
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

    public class DeleteCurrencyHandler : ICommandHandler<DeleteCurrencyCommand>
    {
        private readonly ICurrencyRepository currencyRepository;
        private readonly IUnitOfWork unitOfWork;

        public DeleteCurrencyHandler(ICurrencyRepository currencyRepository, IUnitOfWork unitOfWork)
        {
            this.currencyRepository = currencyRepository;
            this.unitOfWork = unitOfWork;
        }

        public ICommandResult Execute(DeleteCurrencyCommand command)
        {
            // The lookup supplies the entity that this Delete overload requires.
            var currency = this.currencyRepository.GetById(command.ID);
            this.currencyRepository.Delete(currency);
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }

        public ICommandResult ExecuteRange(IEnumerable<DeleteCurrencyCommand> commands)
        {
            // The ID list is lazy, so it is read from commands when the predicate runs; for
            // example, IDs 3, 3 and 5 delete rows 3 and 5.
            var ids = commands.Select(y => y.ID);
            this.currencyRepository.Delete(x => ids.Contains(x.ID));
            this.unitOfWork.Commit();
            return new CommandResult(true);
        }
    }
}
