/*
 * Saves a currency from a command. It copies the code, name, symbol, exchange values and flags
 * into a new Currency, adds or updates it by ID, and commits the shared unit of work before
 * returning success.
 */
using System.Collections.Generic;
using CommandProcessor.Command;
using Data.Infrastructure;
using Data.Models;
using Data.Repositories;
using Domain.Commands;
namespace Domain.Handlers
{
    public class CreateOrUpdateCurrencyHandler : ICommandHandler<CreateOrUpdateCurrencyCommand>
    {
        private readonly ICurrencyRepository currencyRepository;
        private readonly IUnitOfWork unitOfWork;
        public CreateOrUpdateCurrencyHandler(ICurrencyRepository currencyRepository, IUnitOfWork unitOfWork)
        {
            this.currencyRepository = currencyRepository;
            this.unitOfWork = unitOfWork;
        }
        public ICommandResult Execute(CreateOrUpdateCurrencyCommand command)
        {
            // The values are copied as sent. IsDefault is set only on this currency, so nothing
            // here clears the flag on any other currency, and the two exchange values are not
            // checked or derived.
            var requestModel = new Currency
            {
                ID = command.ID,
                Code = command.Code,
                Descripttion = command.Descripttion,
                ForeignExchange = command.ForeignExchange,
                HomeExchange = command.HomeExchange,
                IsDefault = command.IsDefault,
                Name = command.Name,
                Status = command.Status,
                Symbol = command.Symbol
            };
            // ID 0 leads to Add; for example, ID 3 leads to Update, and so does any negative ID.
            if (requestModel.ID == 0) currencyRepository.Add(requestModel);
            else currencyRepository.Update(requestModel);
            // Commit follows the repository call so the change is saved before the result is
            // returned.
            unitOfWork.Commit();
            // Always true when reached; errors propagate as exceptions.
            return new CommandProcessor.Command.CommandResult(true);
        }
        public ICommandResult ExecuteRange(IEnumerable<CreateOrUpdateCurrencyCommand> commands)
        {
            // Throws for any input, so currencies are saved singly.
            throw new System.NotSupportedException();
        }
    }
}
