namespace Rentadex.BelriTia.Revit
{
   using Autodesk.Revit.Attributes;
   using Autodesk.Revit.DB;
   using Autodesk.Revit.UI;

   /// <summary>
   /// Each GuiCommandExecuteN hands GuiManager the fixed index N. The number in the class name and
   /// the index passed must stay equal, because Revit finds commands by class name. In Manual mode
   /// Revit opens no transaction, so any model change needs one of its own, as
   /// SetTypedParameterValue does.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute0 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         // The application is bound first so that code reached through ExecuteCommand can get at
         // it through ApplicationContext.
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(0);
         // Clearing the binding keeps a later call from seeing this command's application. It does
         // not run if ExecuteCommand throws, because no finally block surrounds it.
         ApplicationContext.BindContext(null);

         // Always reports Succeeded. Message and elements are never set, so Revit shows no failure
         // text whatever GuiManager did.
         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }

   /// <summary>
   /// Revit calls this to enable or grey out the button. Its index must equal the one in
   /// GuiCommandExecute0. No context is bound here, so CanExecuteCommand cannot rely on
   /// ApplicationContext being set by this call.
   /// </summary>
   public class GuiCommandCanExecute0 : IExternalCommandAvailability
   {
      /// <summary>
      /// Neither argument is used; availability depends only on GuiManager's state for index 0.
      /// </summary>
      public virtual bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
      {
         return GuiManager.Instance().CanExecuteCommand(0);
      }
   }

   /// <summary>
   /// Same pattern as GuiCommandExecute0, using index 1. Class name and index must stay equal.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute1 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(1);
         ApplicationContext.BindContext(null);

         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }

   /// <summary>
   /// Availability for index 1, which must match GuiCommandExecute1.
   /// </summary>
   public class GuiCommandCanExecute1 : IExternalCommandAvailability
   {
      public virtual bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
      {
         return GuiManager.Instance().CanExecuteCommand(1);
      }
   }

   /// <summary>
   /// Same pattern as GuiCommandExecute0, using index 2.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute2 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(2);
         ApplicationContext.BindContext(null);

         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }

   /// <summary>
   /// Availability for index 2, paired with GuiCommandExecute2.
   /// </summary>
   public class GuiCommandCanExecute2 : IExternalCommandAvailability
   {
      public virtual bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
      {
         return GuiManager.Instance().CanExecuteCommand(2);
      }
   }

   /// <summary>
   /// Same pattern as GuiCommandExecute0, using index 3.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute3 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(3);
         ApplicationContext.BindContext(null);

         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }

   /// <summary>
   /// Availability for index 3, paired with GuiCommandExecute3.
   /// </summary>
   public class GuiCommandCanExecute3 : IExternalCommandAvailability
   {
      public virtual bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
      {
         return GuiManager.Instance().CanExecuteCommand(3);
      }
   }

   /// <summary>
   /// Same pattern as GuiCommandExecute0, using index 4.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute4 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(4);
         ApplicationContext.BindContext(null);

         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }

   /// <summary>
   /// Availability for index 4, paired with GuiCommandExecute4.
   /// </summary>
   public class GuiCommandCanExecute4 : IExternalCommandAvailability
   {
      public virtual bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
      {
         return GuiManager.Instance().CanExecuteCommand(4);
      }
   }

   /// <summary>
   /// Same pattern as GuiCommandExecute0, using index 5.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute5 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(5);
         ApplicationContext.BindContext(null);

         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }

   /// <summary>
   /// Availability for index 5, paired with GuiCommandExecute5.
   /// </summary>
   public class GuiCommandCanExecute5 : IExternalCommandAvailability
   {
      public virtual bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
      {
         return GuiManager.Instance().CanExecuteCommand(5);
      }
   }

   /// <summary>
   /// Same pattern as GuiCommandExecute0, using index 6.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute6 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(6);
         ApplicationContext.BindContext(null);

         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }

   /// <summary>
   /// Availability for index 6, paired with GuiCommandExecute6.
   /// </summary>
   public class GuiCommandCanExecute6 : IExternalCommandAvailability
   {
      public virtual bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
      {
         return GuiManager.Instance().CanExecuteCommand(6);
      }
   }

   /// <summary>
   /// Same pattern as GuiCommandExecute0, using index 7.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute7 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(7);
         ApplicationContext.BindContext(null);

         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }

   /// <summary>
   /// Availability for index 7, paired with GuiCommandExecute7.
   /// </summary>
   public class GuiCommandCanExecute7 : IExternalCommandAvailability
   {
      public virtual bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
      {
         return GuiManager.Instance().CanExecuteCommand(7);
      }
   }

   /// <summary>
   /// Same pattern as GuiCommandExecute0, using index 8.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute8 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(8);
         ApplicationContext.BindContext(null);

         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }

   /// <summary>
   /// Availability for index 8, paired with GuiCommandExecute8.
   /// </summary>
   public class GuiCommandCanExecute8 : IExternalCommandAvailability
   {
      public virtual bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
      {
         return GuiManager.Instance().CanExecuteCommand(8);
      }
   }

   /// <summary>
   /// Same pattern as GuiCommandExecute0, using index 9.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute9 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(9);
         ApplicationContext.BindContext(null);

         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }

   /// <summary>
   /// Availability for index 9, paired with GuiCommandExecute9.
   /// </summary>
   public class GuiCommandCanExecute9 : IExternalCommandAvailability
   {
      public virtual bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
      {
         return GuiManager.Instance().CanExecuteCommand(9);
      }
   }

   /// <summary>
   /// Same pattern as GuiCommandExecute0, using index 10.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute10 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(10);
         ApplicationContext.BindContext(null);

         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }

   /// <summary>
   /// Availability for index 10, paired with GuiCommandExecute10.
   /// </summary>
   public class GuiCommandCanExecute10 : IExternalCommandAvailability
   {
      public virtual bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
      {
         return GuiManager.Instance().CanExecuteCommand(10);
      }
   }

   /// <summary>
   /// Same pattern as GuiCommandExecute0, using index 11.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute11 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(11);
         ApplicationContext.BindContext(null);

         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }

   /// <summary>
   /// Availability for index 11, paired with GuiCommandExecute11.
   /// </summary>
   public class GuiCommandCanExecute11 : IExternalCommandAvailability
   {
      public virtual bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
      {
         return GuiManager.Instance().CanExecuteCommand(11);
      }
   }

   /// <summary>
   /// Same pattern as GuiCommandExecute0, using index 12.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute12 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(12);
         ApplicationContext.BindContext(null);

         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }

   /// <summary>
   /// Availability for index 12, paired with GuiCommandExecute12.
   /// </summary>
   public class GuiCommandCanExecute12 : IExternalCommandAvailability
   {
      public virtual bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
      {
         return GuiManager.Instance().CanExecuteCommand(12);
      }
   }

   /// <summary>
   /// Same pattern as GuiCommandExecute0, using index 13.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute13 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(13);
         ApplicationContext.BindContext(null);

         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }

   /// <summary>
   /// Availability for index 13, paired with GuiCommandExecute13.
   /// </summary>
   public class GuiCommandCanExecute13 : IExternalCommandAvailability
   {
      public virtual bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
      {
         return GuiManager.Instance().CanExecuteCommand(13);
      }
   }

   /// <summary>
   /// Same pattern as GuiCommandExecute0, using index 14.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute14 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(14);
         ApplicationContext.BindContext(null);

         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }

   /// <summary>
   /// Availability for index 14, paired with GuiCommandExecute14.
   /// </summary>
   public class GuiCommandCanExecute14 : IExternalCommandAvailability
   {
      public virtual bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
      {
         return GuiManager.Instance().CanExecuteCommand(14);
      }
   }

   /// <summary>
   /// Same pattern as GuiCommandExecute0, using index 15.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute15 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(15);
         ApplicationContext.BindContext(null);

         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }

   /// <summary>
   /// Availability for index 15, paired with GuiCommandExecute15.
   /// </summary>
   public class GuiCommandCanExecute15 : IExternalCommandAvailability
   {
      public virtual bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
      {
         return GuiManager.Instance().CanExecuteCommand(15);
      }
   }

   /// <summary>
   /// Same pattern as GuiCommandExecute0, using index 16.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute16 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(16);
         ApplicationContext.BindContext(null);

         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }

   /// <summary>
   /// Availability for index 16, paired with GuiCommandExecute16.
   /// </summary>
   public class GuiCommandCanExecute16 : IExternalCommandAvailability
   {
      public virtual bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
      {
         return GuiManager.Instance().CanExecuteCommand(16);
      }
   }

   /// <summary>
   /// Same pattern as GuiCommandExecute0, using index 17.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute17 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(17);
         ApplicationContext.BindContext(null);

         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }

   /// <summary>
   /// Availability for index 17, paired with GuiCommandExecute17.
   /// </summary>
   public class GuiCommandCanExecute17 : IExternalCommandAvailability
   {
      public virtual bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
      {
         return GuiManager.Instance().CanExecuteCommand(17);
      }
   }

   /// <summary>
   /// Same pattern as GuiCommandExecute0, using index 18.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute18 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(18);
         ApplicationContext.BindContext(null);

         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }

   /// <summary>
   /// Availability for index 18, paired with GuiCommandExecute18.
   /// </summary>
   public class GuiCommandCanExecute18 : IExternalCommandAvailability
   {
      public virtual bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
      {
         return GuiManager.Instance().CanExecuteCommand(18);
      }
   }

   /// <summary>
   /// Same pattern as GuiCommandExecute0, using index 19.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute19 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(19);
         ApplicationContext.BindContext(null);

         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }

   /// <summary>
   /// Availability for index 19, paired with GuiCommandExecute19.
   /// </summary>
   public class GuiCommandCanExecute19 : IExternalCommandAvailability
   {
      public virtual bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
      {
         return GuiManager.Instance().CanExecuteCommand(19);
      }
   }

   /// <summary>
   /// Same pattern as GuiCommandExecute0, using index 20.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute20 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(20);
         ApplicationContext.BindContext(null);

         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }

   /// <summary>
   /// Availability for index 20, paired with GuiCommandExecute20.
   /// </summary>
   public class GuiCommandCanExecute20 : IExternalCommandAvailability
   {
      public virtual bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
      {
         return GuiManager.Instance().CanExecuteCommand(20);
      }
   }

   /// <summary>
   /// Same pattern as GuiCommandExecute0, using index 21.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute21 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(21);
         ApplicationContext.BindContext(null);

         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }

   /// <summary>
   /// Availability for index 21, paired with GuiCommandExecute21.
   /// </summary>
   public class GuiCommandCanExecute21 : IExternalCommandAvailability
   {
      public virtual bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
      {
         return GuiManager.Instance().CanExecuteCommand(21);
      }
   }

   /// <summary>
   /// Same pattern as GuiCommandExecute0, using index 22.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute22 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(22);
         ApplicationContext.BindContext(null);

         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }

   /// <summary>
   /// Availability for index 22, paired with GuiCommandExecute22.
   /// </summary>
   public class GuiCommandCanExecute22 : IExternalCommandAvailability
   {
      public virtual bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
      {
         return GuiManager.Instance().CanExecuteCommand(22);
      }
   }

   /// <summary>
   /// Same pattern as GuiCommandExecute0, using index 23.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute23 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(23);
         ApplicationContext.BindContext(null);

         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }

   /// <summary>
   /// Availability for index 23, paired with GuiCommandExecute23.
   /// </summary>
   public class GuiCommandCanExecute23 : IExternalCommandAvailability
   {
      public virtual bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories)
      {
         return GuiManager.Instance().CanExecuteCommand(23);
      }
   }

   /// <summary>
   /// Same pattern as GuiCommandExecute0, using index 24, the highest index used here.
   /// </summary>
   [Transaction(TransactionMode.Manual)]
   public class GuiCommandExecute24 : IExternalCommand
   {
      public virtual Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
      {
         ApplicationContext.BindContext(commandData.Application);
         GuiManager.Instance().ExecuteCommand(24);
         ApplicationContext.BindContext(null);

         return Autodesk.Revit.UI.Result.Succeeded;
      }
   }
}
