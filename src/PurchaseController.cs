/*
 * Persistent singleton around the native billing plugin. It requests the configured product list
 * on Start, starts purchases and restores on request, and listens for billing events. A verified
 * purchase or a restored transaction whose identifier equals PurchaseId[0] hides the banner, sets
 * hideAds and saves RemoveAds as 1. MainMenu and LevelSelect read that flag before showing ads.
 */
using UnityEngine;
using VoxelBusters.NativePlugins;
using VoxelBusters.Utility;

public class PurchaseController: MonoBehaviour {

	private static PurchaseController _instance;
	public static PurchaseController Instance
	{
		get 
		{
			// Lazily adopts an instance already in the scene, so callers may use Instance before
			// Awake has run; it stays null if none exists.
			if(_instance == null)
			{
				_instance = FindObjectOfType<PurchaseController>();
				if(_instance && _instance.gameObject)
				{
					DontDestroyOnLoad(_instance.gameObject);
				}
			}
			return _instance;
		}
	}
	
	public string[] PurchaseId;

	private PurchaseController()
	{
	}

	void Awake()
	{
		Debug.Log("Awake called !" + name);
		// The first instance to wake becomes the singleton and survives scene loads; any later
		// copy destroys its whole GameObject.
		if(_instance == null)
		{
			_instance = this;
			DontDestroyOnLoad(gameObject);
		}
		else if(_instance != this)
		{
			Destroy(this.gameObject);
		}
	}
	
	void Start()
	{
        RequestBillingProducts();
	}

	public void BuyProduct(int num)
	{
	
		// num indexes NPSettings.Billing.Products, so it must lie within that array.
		NPBinding.Billing.BuyProduct(NPSettings.Billing.Products[num]);
	}

	public void RestoreProduct()
    {
		NPBinding.Billing.RestorePurchases();
	}

	// Request for billing products.
	public void RequestBillingProducts()
	{
		NPBinding.Billing.RequestForBillingProducts(NPSettings.Billing.Products);
	}

	// Registering events for billing callbacks.
	void OnEnable()
	{
        Billing.DidFinishRequestForBillingProductsEvent += OnDidFinishProductsRequest;
        Billing.DidFinishProductPurchaseEvent += OnDidFinishTransaction;
        Billing.DidFinishRestoringPurchasesEvent += OnDidFinishRestoringPurchases;
	}

	// Unregistering the products request callback.
	void OnDisable()
	{
        Billing.DidFinishRequestForBillingProductsEvent -= OnDidFinishProductsRequest;
	}

	void OnDidFinishRestoringPurchases(BillingTransaction[] _transactions, string _error)
	{
		Debug.Log(string.Format("Received restore purchases response. Error = {0}.", _error.GetPrintableString()));

		// Every returned transaction is scanned; a null array changes nothing.
		if (_transactions != null)
		{
			Debug.Log(string.Format("Count of transaction information received = {0}.", _transactions.Length));
			foreach (BillingTransaction _purchase in _transactions) {
				Debug.Log("Product Identifier = " + _purchase.ProductIdentifier);
				if (_purchase.ProductIdentifier == PurchaseId[0]) {
                    ConsoliAds.Instance.HideBanner();
                    ConsoliAds.Instance.hideAds = true;
                    Preferences.Instance.RemoveAds = 1;
				}
				else if (_purchase.ProductIdentifier == PurchaseId[1]) {
				}
			}
		}
	}
	
	// This method will get called once purchase attempt is completed.
	void OnDidFinishTransaction(BillingTransaction _transaction)
	{
        if (_transaction != null) {
			// Both checks must pass; a transaction in any other state, or one not verified, leaves
			// RemoveAds untouched.
			if (_transaction.VerificationState == eBillingTransactionVerificationState.SUCCESS && _transaction.TransactionState == eBillingTransactionState.PURCHASED) {
				if (_transaction.ProductIdentifier == PurchaseId [0]) {
                    ConsoliAds.Instance.HideBanner();
                    ConsoliAds.Instance.hideAds = true;
                    Preferences.Instance.RemoveAds = 1;
				}
				else if (_transaction.ProductIdentifier == PurchaseId [1]) {
				}
			}
		}
	}
	
	// Once receieved products data, this method will be invoked.
	void OnDidFinishProductsRequest(BillingProduct[] _regProductsList, string _error)
	{
	}
}
