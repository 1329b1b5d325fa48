/*
 * Gives Purchase the ICommand marker while declaring nothing of its own.
 */
using System.ComponentModel.DataAnnotations;
using CommandProcessor.Command;
using Data.Models;

namespace Domain.Commands
{
    public class DeletePurchaseCommand : Purchase, ICommand
    {
    }
}
