/* Stand-in for the iOS store (StoreKit, a billing host; not rebuilt): it answers unpaid. BuyProduct buys
   nothing and nothing is called back. */
#include <stdio.h>

void InitIAPManager(void) { printf("ios store: InitIAPManager\n"); fflush(stdout); }

/* An int, as .NET reads a bool return by default. */
int IsProductAvailable(void) { return 1; }

void BuyProduct(int s) { printf("ios store: BuyProduct(%d) -> unpaid\n", s); fflush(stdout); }

void ResumePurchase(void) { printf("ios store: ResumePurchase\n"); fflush(stdout); }
