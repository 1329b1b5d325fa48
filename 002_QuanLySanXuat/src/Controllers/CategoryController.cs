/*
 * Serves the category screens over MVC. Index renders page 1 of all categories as a full view,
 * while Save, RemoveItems, Search and Page each return the _CategoryList partial, so the page can
 * swap in a refreshed list. Writes go as commands through the injected command bus, and reads come
 * from the category repository. Every list is paged ten rows at a time, and every action except
 * Page shows page 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using AutoMapper;
using Core.Extensions;
using Data.Models;
using Domain.Commands;

using Data.Infrastructure;
using Data.Repositories;
using CommandProcessor.Dispatcher;
using PagedList;

using QuanLySanXuat.Models;
using System.Linq.Expressions;
using System.Transactions;

namespace QuanLySanXuat.Controllers
{
    public class CategoryController : Controller
    {
        private readonly ICommandBus commandBus;
        private readonly ICategoryRepository categoryRepository;

        public CategoryController(ICommandBus commandBus, ICategoryRepository categoryRepository)
        {
            this.commandBus = commandBus;
            this.categoryRepository = categoryRepository;
        }

        [HttpGet]
        public ActionResult Index()
        {
            ModelState.Clear();
            var NhomList = categoryRepository.GetAll();
            return View(NhomList.ToPagedList(1, 10));
        }

        [HttpGet]
        public ActionResult Create()
        {
            ModelState.Clear();

            return View();
        }

        [HttpPost]        
        public ActionResult Save(int ID, string Ten, string MoTa, string KyHieu)
        {
            // The posted fields Ten, MoTa and KyHieu are copied into Name, Description and Remark.
            // AutoMapper then turns the form model into a create-or-update command, so a map
            // between these two types must be configured or Map throws.
            CategoryFormModels frm = new CategoryFormModels() {ID=ID,Name=Ten,Description=MoTa,Remark=KyHieu };
            var command = Mapper.Map<CategoryFormModels, CreateOrUpdateCategoryCommand>(frm);
            var results = commandBus.Validate(command);
            ModelState.AddModelErrors(results);
            // Submit runs only when validation added no errors. On failure nothing is stored, the
            // errors stay in ModelState, and the same refreshed list is still returned.
            if (ModelState.IsValid)
            {
                var res = commandBus.Submit(command);
            }
            var NhomList = categoryRepository.GetAll();
            return PartialView("_CategoryList", NhomList.ToPagedList(1, 10));
        }
        [HttpGet]
        public JsonResult Get(int ID)
        {
            var model = categoryRepository.GetById(ID);
            // AllowGet is needed because MVC refuses JSON results on GET requests by default.
            return Json(model, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult RemoveItems(string[] ProID)
        {
            var commands = new List<DeleteCategoryCommand>();
            // Every id is converted before anything is submitted, so one non-numeric entry throws
            // and no category is deleted. A null entry converts to 0, and all deletes go to the
            // bus in one SubmitRange call.
            foreach (var str in ProID)
            {
                
                var command = new DeleteCategoryCommand {ID= Convert.ToInt32(str) };
                commands.Add(command);
            }
            var res = commandBus.SubmitRange(commands);
            var NhomList = categoryRepository.GetAll();
            return PartialView("_CategoryList", NhomList.ToPagedList(1, 10));

        }

        [HttpGet]
        public ActionResult Search(string Name)
        {
            // A null or empty term lists everything; otherwise a category matches when the term is
            // a substring of its Name, Description or Remark.
            var NhomList = string.IsNullOrEmpty(Name) ? categoryRepository.GetAll()
                : categoryRepository.GetMany(x => x.Name.Contains(Name)
            || x.Description.Contains(Name) || x.Remark.Contains(Name));
            return PartialView("_CategoryList", NhomList.ToPagedList(1, 10));
        }
        [HttpGet]
        [ValidateInput(false)]
        public ActionResult Page(int PageID)
        {
            var NhomList = categoryRepository.GetAll();
            // PageID counts from 1: with ten rows per page, PageID 3 skips 20 rows and shows rows
            // 21 to 30.
            return PartialView("_CategoryList", NhomList.ToPagedList(PageID, 10));
        }
    }
}
