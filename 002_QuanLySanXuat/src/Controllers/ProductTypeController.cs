/*
 * Manages product types over MVC. Index renders page 1 of all product types as a full view, while
 * Save, RemoveItems, Search and Page return the _ProductList partial with a refreshed list. Writes
 * are validated and then submitted as commands on the command bus, and reads come from the
 * product-type repository. Every list is paged ten per page.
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
namespace QuanLySanXuat.Controllers { 
    public class ProductTypeController : Controller
    {

        private readonly ICommandBus commandBus;
        private readonly IProductTypeRepository productTypeRepository;
        
        public ProductTypeController(ICommandBus commandBus, IProductTypeRepository productTypeRepository)
        {
            ModelState.Clear();
            this.commandBus = commandBus;
            this.productTypeRepository = productTypeRepository;
        }

        [HttpGet]
        public ActionResult Index()
        {
            var productList = productTypeRepository.GetAll();
            return View(productList.ToPagedList(1, 10));
        }
[HttpGet]
        public ActionResult Create()
        {
            ModelState.Clear();

            return View();
        }

        [HttpPost]
        public ActionResult Save(int ID,string Ten,string MoTa,string KyHieu,int Status)
        {
        // The posted fields Ten, MoTa and KyHieu become Name, Description and Remark, and Status
        // is carried alongside. ID and Status are non-nullable ints, so both must be posted for
        // the action to bind.
        ProductTypeFormModels frm = new ProductTypeFormModels() {ID=ID,Name=Ten,Description=MoTa,Remark=KyHieu,Status=Status };
            // A configured AutoMapper map from ProductTypeFormModels to
            // CreateOrUpdateProductTypeCommand is required, or this throws.
            var command = Mapper.Map<ProductTypeFormModels, CreateOrUpdateProductTypeCommand>(frm);
            var results = commandBus.Validate(command);
            ModelState.AddModelErrors(results);
            // Only input that passed Validate is submitted; otherwise nothing changes, the errors
            // remain in ModelState, and the current list is returned anyway.
            if (ModelState.IsValid)
            {
                var res = commandBus.Submit(command);
            }
            var productList = productTypeRepository.GetAll();
            return PartialView("_ProductList", productList.ToPagedList(1, 10));
        }
        [HttpGet]
        public JsonResult Get(int ID)
        {
            var model = productTypeRepository.GetById(ID);
            // AllowGet is required for MVC to send JSON in reply to a GET.
            return Json(model, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult RemoveItems(string[] ProID)
        {
            var commands = new List<DeleteProductTypeCommand>();
            // Each id is parsed before SubmitRange, so a non-numeric id throws and no product type
            // is deleted; a null id becomes 0.
            foreach (var str in ProID)
            {

                var command = new DeleteProductTypeCommand { ID = Convert.ToInt32(str) };
                commands.Add(command);
            }
            var res = commandBus.SubmitRange(commands);
            var sList = productTypeRepository.GetAll();
            return PartialView("_ProductList", sList.ToPagedList(1, 10));

        }

        [HttpGet]
        public ActionResult Search(string Name)
        {
            // A null or empty term lists everything; otherwise a product type matches when Name,
            // Description or Remark contains the term.
            var productList = string.IsNullOrEmpty(Name) ? productTypeRepository.GetAll()
                : productTypeRepository.GetMany(x => x.Name.Contains(Name)
            || x.Description.Contains(Name) || x.Remark.Contains(Name));
            return PartialView("_ProductList", productList.ToPagedList(1, 10));
        }
        [HttpGet]
        [ValidateInput(false)]
        public ActionResult Page(int PageID)
        {
            var productList = productTypeRepository.GetAll();
            // Page numbers start at 1 with ten rows each: PageID 5 shows rows 41 to 50.
            return PartialView("_ProductList", productList.ToPagedList(PageID, 10));
        }
    }
}
