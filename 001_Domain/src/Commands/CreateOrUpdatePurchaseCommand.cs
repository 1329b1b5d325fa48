/*
 * Lets a Purchase's fields pass as an ICommand, declaring no members itself.
 */
using System.ComponentModel.DataAnnotations;
using CommandProcessor.Command;
using Data.Models;

namespace Domain.Commands
{
    public class CreateOrUpdatePurchaseCommand : Purchase, ICommand
    {
    }
}
