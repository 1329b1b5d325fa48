/*
 * Marks an ActualGoodInStock-shaped object as an ICommand, adding no members of its own.
 */
using CommandProcessor.Command;
using Data.Models;

namespace Domain.Commands
{
    public class CreateOrUpdateActualGoodInStockCommand : ActualGoodInStock, ICommand
    {
    }
}
