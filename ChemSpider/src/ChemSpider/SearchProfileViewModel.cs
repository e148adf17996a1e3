/*
 * A view model for creating or editing a ChemSpider search profile. The constructor copies the
 * initial profile into fields and child tolerance and data-source view models, then wires reactive
 * pipelines. Name changes re-run the name check. The isotope similarity value and error feed its
 * error message. The name error, the three child validity flags and the 100-percent check combine
 * into IsValid. The elemental composition command passes the current filter to the supplied
 * selector and publishes each non-null result as the new filter, which in turn drives the
 * truncated description. ToProfile reads the current state back into a new profile.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using Pritelio.Atlanta.Extensions;
using Pritelio.Metabolomics.Search;
using ReactiveUI;
using ReactiveUI.Xaml;

namespace ChemSpider
{
   public class SearchProfileViewModel : ReactiveObject
   {
      private readonly string title;
      private string name;
      private string nameErrorMessage;
      private readonly DoubleWithToleranceTypeViewModel massError;
      private readonly DoubleWithToleranceTypeViewModel fragmentMassError;
      private readonly ChemSpiderDataSourcesViewModel dataSources;
      private bool isElementalCompositionFilterEnabled;
      private readonly ObservableAsPropertyHelper<bool> isValid;
      private readonly ObservableAsPropertyHelper<IEnumerable<ElementConfiguration>> elementalCompositionFilter;
      private readonly ObservableAsPropertyHelper<string> truncatedElementalCompositionFilter;
      private readonly ReactiveCommand selectElementalCompositionCommand;
      private readonly ReactiveCommand showOnlineReferenceCommand;
      private readonly DoubleWithToleranceTypeViewModel isotopeSimilarity;
      private readonly ObservableAsPropertyHelper<string> isotopeSimilarityErrorMessage;

      public SearchProfileViewModel(ChemSpiderSearchProfile initialProfile, bool isNew, Func<IRecordChemSpiderDataSourceUsage> chooseDataSourcesUsageRecorderFactory, Func<IDisplayChooseChemSpiderDataSourceUi> chooseDataSourcesDisplayFactory, Func<IEnumerable<ElementConfiguration>, IEnumerable<ElementConfiguration>> selectElementalComposition)
      {
         title = isNew ? "Create ChemSpider Search Parameters" : "Edit ChemSpider Search Parameters";
         name = initialProfile.Name;
         // WhenAny also emits the current value when subscribed, so CheckName runs once here and
         // an empty initial name shows its error at once.
         this.WhenAny(me => me.Name, change => Unit.Default).SubscribeChecked(_ => CheckName());
         massError = new DoubleWithToleranceTypeViewModel("Precursor tolerance", false, new[] { ToleranceType.Ppm, ToleranceType.Da }, initialProfile.MassError);
         // The fragment tolerance offers only Ppm and cannot change type; its enabled state comes
         // from the profile.
         fragmentMassError = new DoubleWithToleranceTypeViewModel("Fragment tolerance", false, new[] { ToleranceType.Ppm }, initialProfile.FragmentMassError) { Enabled = initialProfile.FragmentMassError.Enabled, ToleranceTypeIsFixed = true };
         dataSources = new ChemSpiderDataSourcesViewModel(initialProfile.Databases, chooseDataSourcesUsageRecorderFactory, chooseDataSourcesDisplayFactory);
         isElementalCompositionFilterEnabled = initialProfile.IsElementalCompositionFilterEnabled;
         isotopeSimilarity = new DoubleWithToleranceTypeViewModel("Isotope similarity", false, new[] { ToleranceType.Percent }, initialProfile.IsotopeSimilarity) { Enabled = initialProfile.IsotopeSimilarity.Enabled, ToleranceTypeIsFixed = true };
         // Shared by the error message and IsValid; a value of 100 passes, while 100.5 yields
         // false.
         var isotopeSimilarityIsAtMost100 = isotopeSimilarity.ValueViewModel.WhenAny(vm => vm.Value, change => change.Value <= 100);
         isotopeSimilarityErrorMessage = isotopeSimilarity.ValueViewModel
            .WhenAny(vm => vm.Error, change => change.Value)
            .CombineLatest(isotopeSimilarityIsAtMost100, GetIsotopeSimilarityErrorMessage)
            .ToProperty(this, me => me.IsotopeSimilarityErrorMessage, null);
         // CombineLatest emits only after every source has produced a value; the result is true
         // only when all five inputs are true.
         isValid = this.WhenAny(me => me.NameErrorMessage, change => String.IsNullOrEmpty(change.Value))
            .CombineLatest(this.WhenAny(me => me.MassError.IsValid, change => change.Value),
            this.WhenAny(me => me.FragmentMassError.IsValid, change => change.Value),
            this.WhenAny(me => me.IsotopeSimilarity.IsValid, change => change.Value),
            isotopeSimilarityIsAtMost100,
            (nameIsValid, massErrorIsValid, fragmentMassErrorIsValid, isotopeSimilarityValid, isotopeSimilarityLessThanOrEqual100) =>
                (nameIsValid && massErrorIsValid && fragmentMassErrorIsValid && isotopeSimilarityValid)
                ? isotopeSimilarityLessThanOrEqual100 : false)
            .ToProperty(this, me => me.IsValid);
         // The command can execute only while the elemental composition filter is enabled, and it
         // follows that flag as it changes.
         selectElementalCompositionCommand = new ReactiveCommand(this.WhenAny(me => me.IsElementalCompositionFilterEnabled, change => change.Value));

         // Each execution calls the selector with the current filter; null results are dropped, so
         // the previous filter stays. Publish().RefCount() shares one selector call among
         // subscribers instead of one call per subscriber.
         var selectedElementalCompositions = selectElementalCompositionCommand
            .Select(_ => selectElementalComposition(ElementalCompositionFilter))
            .Where(ec => !(ec is null))
            .Publish().RefCount();
         // Holds the profile's filter until the first non-null selection replaces it.
         elementalCompositionFilter = selectedElementalCompositions.ToProperty(this, me => me.ElementalCompositionFilter, initialProfile.ElementalCompositionFilter);

         // Recomputed whenever the filter changes; the separator after the colon is a non-breaking
         // space so an element and its count stay together.
         truncatedElementalCompositionFilter = this.WhenAny(me => me.ElementalCompositionFilter, change => change.Value)
            .Select(ec => ec.ToTruncatedSearchDescription(" ", true, ":\u00A0", 8))
            .ToProperty(this, me => me.TruncatedElementalCompositionFilter);

         // Always executable; each execution opens the ChemSpider web link.
         showOnlineReferenceCommand = new ReactiveCommand(Observable.Return(true));
         showOnlineReferenceCommand.SubscribeChecked(_ => WebLink.Open<ChemSpiderPlugin>("ChemSpider"));
      }

      private void CheckName()
      {
         NameErrorMessage = string.IsNullOrEmpty(Name) ? "Please enter a name for this parameter set." : null;
      }

      /// <summary>
      /// An error from the value view model takes precedence. Otherwise the result is the empty
      /// string when the value is at most 100, or the range message when it exceeds 100, e.g. no
      /// error and 120 gives the message.
      /// </summary>
      private static string GetIsotopeSimilarityErrorMessage(string? errorFromValueViewModel, bool isotopeSimilarityLessThanOrEqual100Percent)
      {
         if (string.IsNullOrEmpty(errorFromValueViewModel))
         {
            if (isotopeSimilarityLessThanOrEqual100Percent)
               return "";
            return "The Isotope similarity parameter must not be greater than 100 percent.";
         }
         return errorFromValueViewModel;
      }

      /// <summary>
      /// Builds the profile from the current field values and child tolerances, and copies the
      /// filter into an array.
      /// </summary>
      public ChemSpiderSearchProfile ToProfile()
      {
         return new ChemSpiderSearchProfile(name,
            massError.Tolerance,
            fragmentMassError.Tolerance,
            dataSources.DataSources,
            isElementalCompositionFilterEnabled,
            ElementalCompositionFilter!.ToArray(),
            isotopeSimilarity.Tolerance
            );
      }

      public String Title
      {
         get { return title; }
      }

      public String Name
      {
         get { return name; }
         set { this.RaiseAndSetIfChanged(ref name, value); }
      }

      /// <summary>
      /// Null means the name is valid; IsValid treats both null and empty as no error.
      /// </summary>
      public string? NameErrorMessage
       {
         get { return nameErrorMessage; }
         set { this.RaiseAndSetIfChanged(ref nameErrorMessage, value); }
      }

      public DoubleWithToleranceTypeViewModel MassError
      {
         get { return massError; } 
      }

      public DoubleWithToleranceTypeViewModel FragmentMassError
      {
         get { return fragmentMassError; }
      }

      public ChemSpiderDataSourcesViewModel DataSources
      {
         get { return dataSources; }
      }

      public bool IsElementalCompositionFilterEnabled
      {
         get { return isElementalCompositionFilterEnabled; }
         set { this.RaiseAndSetIfChanged(ref isElementalCompositionFilterEnabled, value); }
      }

      public IEnumerable<ElementConfiguration>? ElementalCompositionFilter => elementalCompositionFilter.Value;

      public string? TruncatedElementalCompositionFilter => truncatedElementalCompositionFilter.Value;

      public bool IsValid => isValid.Value;

      public System.Windows.Input.ICommand SelectElementalCompositionCommand => selectElementalCompositionCommand;

      public System.Windows.Input.ICommand ShowOnlineReferenceCommand => showOnlineReferenceCommand;

      public DoubleWithToleranceTypeViewModel IsotopeSimilarity => isotopeSimilarity;

      public string? IsotopeSimilarityErrorMessage => isotopeSimilarityErrorMessage.Value;
   }
}
