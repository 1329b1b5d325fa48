/*
 * Carries a Good's inherited fields as an ICommand; DeleteGoodHandler reads only its ID.
 */
using System.ComponentModel.DataAnnotations;
using CommandProcessor.Command;
using Data.Models;
namespace Domain.Commands
{
    public class DeleteGoodCommand : Good, ICommand
    {
    }
}
