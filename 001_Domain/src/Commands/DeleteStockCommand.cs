/*
 * Carries a Stock's fields as an ICommand, adding no members.
 */
using CommandProcessor.Command;
using Data.Models;

namespace Domain.Commands
{
    public class DeleteStockCommand : Stock, ICommand
    {
    }
}
